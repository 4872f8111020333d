<%@ WebHandler Language="C#" Class="NORSATIX.Isor.CreditAnalysis.Web.App.Ess.GetRawDoc" %>
