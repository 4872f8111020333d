<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka_StatniZarukaZeZakona" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <isor:TextBox ID="txtRucitelNazev" runat="server" /><br />
    <isor:TextBox ID="txtRucitelIC" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvRucitelNazev" runat="server" ControlToValidate="txtRucitelNazev" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatRucitele" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <isor:TextBox ID="txtRucitelId" runat="server" /><br />
    <isor:DropDownList ID="ddlLimitZavazkuPoskytujiciZeme" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvLimitZavazkuPoskytujiciZeme" runat="server" ControlToValidate="ddlLimitZavazkuPoskytujiciZeme" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtCastkaLimituPoskytujiciZeme" runat="server" /><br />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <isor:TextBox ID="txtZakon" runat="server" /><br />
    <isor:TextBox ID="txtPopis" runat="server" /><br />
    <isor:TextBox ID="tbNumberOfGuaranteeAgreement" runat="server" /><br />
    <isor:TextBox ID="tbGuaranteePcnt" runat="server" /><br />
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostZarukyDo" runat="server" />
