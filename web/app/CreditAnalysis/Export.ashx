<%@ WebHandler Language="C#" Class="NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Export" %>
