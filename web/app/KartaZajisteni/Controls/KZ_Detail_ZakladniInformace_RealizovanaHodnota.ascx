<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_ZakladniInformace_RealizovanaHodnota" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
    <asp:Label ID="lblCastka" runat="server" Text="Castka" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblDatum" runat="server" Text="Datum" /> 
    <isor:ExtendedTextBox ID="txtCastka" runat="server" /><br />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <kz:DatePickerAjax ID="dtDatum" runat="server" />
