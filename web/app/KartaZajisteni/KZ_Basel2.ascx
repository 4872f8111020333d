<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Basel2" %>
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvBasel2List" runat="server" AutoGenerateColumns="false" OnInit="gvBasel2List_Init"><Columns><asp:HyperLinkField HeaderText="Proces" DataTextField="KodProcesu" DataNavigateUrlFields="IdProcesu" /><asp:BoundField HeaderText="Stav procesu" DataField="StavProcesu" /><asp:BoundField HeaderText="Splňuje Basel II" DataField="ZajisteniPlniBasel2Displayed" /></Columns></asp:GridView>
