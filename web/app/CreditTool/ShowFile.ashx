<%@ WebHandler Language="C#" Class="NORSATIX.Isor.CreditAnalysis.Web.App.CreditTool.ShowFile" %>
