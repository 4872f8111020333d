<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Basel2" %>
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvBasel2List" runat="server" OnInit="gvBasel2List_Init" />
