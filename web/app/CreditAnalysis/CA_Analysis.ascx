<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Analysis" %>
<div class="ca-tabs">
    <a href="?IdTab=Rcb&amp;PgUrl=CreditAnalysis%2fCA_Analysis.ascx&amp;IdFolder=<%= Request.QueryString["IdFolder"] %>">Analýza</a> |
    <a href="?IdTab=Rcb&amp;PgUrl=CreditAnalysis%2fCA_Analysis.ascx&amp;IdFolder=<%= Request.QueryString["IdFolder"] %>&amp;Tab=CA_BaseCTInfo">Detail</a> |
    <a href="?IdTab=Rcb&amp;PgUrl=CreditAnalysis%2fCA_Analysis.ascx&amp;IdFolder=<%= Request.QueryString["IdFolder"] %>&amp;Tab=CA_Recommendation">Doporučení</a> |
    <a href="?IdTab=Rcb&amp;PgUrl=CreditAnalysis%2fCA_Analysis.ascx&amp;IdFolder=<%= Request.QueryString["IdFolder"] %>&amp;Tab=CA_Graphs">Grafy</a>
</div>
<asp:PlaceHolder ID="phTab" runat="server" />
