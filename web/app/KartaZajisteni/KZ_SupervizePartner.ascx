<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.KZ_SupervizePartner" %>
    <isor:Styles ID="Styles" runat="server" />
    <asp:Label ID="lblTitulek" runat="server" /> 
    <isor:DropDownList ID="ddlPartner" runat="server" /><br />
    <asp:Button ID="btnSupervize" runat="server" Text="Supervize" CausesValidation="false" OnClick="btnSupervize_Click" />
    <asp:Button ID="btnZpet" runat="server" Text="Zpet" CausesValidation="false" OnClick="btnZpet_Click" />
