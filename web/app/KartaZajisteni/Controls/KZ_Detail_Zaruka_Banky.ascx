<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka_Banky" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:PlaceHolder ID="phBanka" runat="server">
        <asp:Label ID="lblTypBanky" runat="server" Text="Typ banky" />
        <asp:PlaceHolder ID="phBankaDropDownLabel" runat="server">
            <asp:Label ID="lblBanka" runat="server" Text="Banka" />
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="phBankaSearchFieldLabel" runat="server">
            <asp:Label ID="lblBankaNazev" runat="server" Text="Banka nazev" />
            <asp:Label ID="lblBankaICO" runat="server" Text="Banka ico" />
        </asp:PlaceHolder>
        <isor:DropDownList ID="ddlTypBanky" runat="server" OnSelectedIndexChanged="ddlTypBanky_onselectedindexchanged" AutoPostBack="true" /><br />
        <asp:RequiredFieldValidator ID="rfvTypBanky" runat="server" ControlToValidate="ddlTypBanky" ErrorMessage="*" Display="Dynamic" />
        <asp:PlaceHolder ID="phBankDropDown" runat="server">
            <isor:DropDownList ID="ddlBanka" runat="server" /><br />
            <asp:RequiredFieldValidator ID="rfvBankaDdl" runat="server" ControlToValidate="ddlBanka" ErrorMessage="*" Display="Dynamic" />
        </asp:PlaceHolder>
        <asp:PlaceHolder ID="phBankSearchField" runat="server">
            <asp:HiddenField ID="hdBankaId" runat="server" /><br />
            <isor:TextBox ID="txtBankaNazev" runat="server" /><br />
            <isor:TextBox ID="txtBankaIC" runat="server" /><br />
            <asp:RequiredFieldValidator ID="rfvBankaNazev" runat="server" ControlToValidate="txtBankaNazev" ErrorMessage="*" Display="Dynamic" />
            <kz:PopupWindow ID="btnVyhledatBanku" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
            <isor:TextBox ID="txtBankaId" runat="server" /><br />
        </asp:PlaceHolder>
    </asp:PlaceHolder>
    <asp:Label ID="lblCastka" runat="server" Text="Castka" />
    <asp:Label ID="lblMena" runat="server" Text="Mena" />
    <asp:Label ID="lblCustomerRating" runat="server" Text="Customer rating" />
    <isor:ExtendedTextBox ID="txtCastka" runat="server" /><br />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <isor:TextBox ID="txtCustomerRating" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuVystavujiciBanky" runat="server" Text="Limit zavazku vystavujici banky" />
    <asp:Label ID="lblCastkaLimituBanky" runat="server" Text="Castka limitu banky" />
    <isor:DropDownList ID="ddlLimitZavazkuVystavujiciBanky" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvLimitZavazkuVystavujiciBanky" runat="server" ControlToValidate="ddlLimitZavazkuVystavujiciBanky" ErrorMessage="*" Display="Dynamic" />
    <isor:ExtendedTextBox ID="txtCastkaLimituBanky" runat="server" /><br />
    <asp:PlaceHolder ID="phZemeVystavujiciBanky" runat="server">
        <asp:Label ID="lblLimitZavazkuZemeVystavujiciBanky" runat="server" Text="Limit zavazku zeme vystavujici banky" />
        <asp:Label ID="lblCastkaLimituBankyZeme" runat="server" Text="Castka limitu banky zeme" />
        <isor:DropDownList ID="ddlCastkaLimituBankyZeme" runat="server" /><br />
        <asp:RequiredFieldValidator ID="rfvCastkaLimituBankyZeme" runat="server" ControlToValidate="ddlCastkaLimituBankyZeme" ErrorMessage="*" Display="Dynamic" />
        <isor:ExtendedTextBox ID="txtCastkaLimituBankyZeme" runat="server" /><br />
    </asp:PlaceHolder>
    <asp:Label ID="lblGuaranteePcnt" runat="server" Text="Guarantee pcnt" />
    <asp:Label ID="lblNumberOfGuaranteeAgreement" runat="server" Text="Number of guarantee agreement" />
    <isor:TextBox ID="tbGuaranteePcnt" runat="server" /><br />
    <isor:TextBox ID="tbNumberOfGuaranteeAgreement" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" />
    <asp:Label ID="lblContractCreatedResource1" runat="server" Text="Contract created resource1" />
    <asp:Label ID="lbPlatnostZarukyDo" runat="server" Text="Platnost zaruky do" />
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostZarukyDo" runat="server" />
