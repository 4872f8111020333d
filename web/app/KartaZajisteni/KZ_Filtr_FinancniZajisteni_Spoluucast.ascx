<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_FinancniZajisteni_Spoluucast" %>
    <asp:PlaceHolder ID="phBankaDropDownLabel" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="phBankaSearchFieldLabel" runat="server"></asp:PlaceHolder>
    <isor:DropDownList ID="ddlTypBanky" runat="server" OnSelectedIndexChanged="ddlTypBanky_SelectedIndexChanged" AutoPostBack="true" /><br />
    <asp:PlaceHolder ID="phBankaDropDown" runat="server">
        <isor:DropDownList ID="ddlBanka" runat="server" /><br />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBankaSearchField" runat="server">
        <isor:TextBox ID="txtNazev" runat="server" /><br />
        <isor:TextBox ID="txtIC" runat="server" /><br />
    </asp:PlaceHolder>
