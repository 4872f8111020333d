<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Reviews" %>
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvReviewList" runat="server" />
