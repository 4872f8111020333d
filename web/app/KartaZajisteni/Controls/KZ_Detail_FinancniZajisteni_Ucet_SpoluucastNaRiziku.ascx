<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTypBanky" runat="server" Text="Typ banky" />
    <asp:PlaceHolder ID="phBankaDropDownLabel" runat="server">
        <asp:Label ID="lblBanka" runat="server" Text="Banka" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBankaSearchFieldLabel" runat="server">
        <asp:Label ID="lblBankaNazev" runat="server" Text="Banka nazev" />
        <asp:Label ID="lblBankaIC" runat="server" Text="Banka ic" />
    </asp:PlaceHolder>
    <isor:DropDownList ID="ddlTypBanky" runat="server" OnSelectedIndexChanged="ddlTypBanky_onselectedindexchanged" AutoPostBack="true" /><br />
    <asp:RequiredFieldValidator ID="rfvTypBanky" runat="server" ControlToValidate="ddlTypBanky" ErrorMessage="*" Display="Dynamic" />
    <asp:PlaceHolder ID="phBankDropDown" runat="server">
        <asp:HiddenField ID="hdBankaId" runat="server" /><br />
        <isor:DropDownList ID="ddlBanka" runat="server" /><br />
        <asp:RequiredFieldValidator ID="rfvBankaDdl" runat="server" ControlToValidate="ddlBanka" ErrorMessage="*" Display="Dynamic" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phBankSearchField" runat="server">
        <isor:TextBox ID="txtBankaNazev" runat="server" /><br />
        <isor:TextBox ID="txtBankaIC" runat="server" /><br />
        <isor:TextBox ID="txtBankaId" runat="server" /><br />
        <asp:RequiredFieldValidator ID="rfvBankaTxt" runat="server" ControlToValidate="txtBankaId" ErrorMessage="*" Display="Dynamic" />
        <kz:PopupWindow ID="btnVyhledatBanku" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    </asp:PlaceHolder>
    <asp:Label ID="lblSpoluucast" runat="server" Text="Spoluucast" />
    <isor:TextBox ID="txtSpoluucast" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" />
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" />
    <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" />
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <isor:ExtendedTextBox ID="txtCisloSmlouvy" runat="server" /><br />
