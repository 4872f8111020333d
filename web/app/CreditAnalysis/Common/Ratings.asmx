<%@ WebService Language="C#" Class="NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common.Ratings" %>
