<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Reviews" %>
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvReviewList" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="Poradi" HeaderText="Pořadí" /><asp:BoundField DataField="DatumSupervize" HeaderText="Datum supervize" DataFormatString="{0:d}" /><asp:BoundField DataField="DatumNasledujiciSupervize" HeaderText="Datum následující supervize" DataFormatString="{0:d}" /><asp:BoundField DataField="Uzivatel" HeaderText="Supervizor" /></Columns></asp:GridView>
