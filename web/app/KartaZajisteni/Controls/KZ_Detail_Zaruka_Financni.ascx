<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka_Financni" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblVystavceNazev" runat="server" Text="Vystavce nazev" /> 
    <asp:Label ID="lblVystavceIC" runat="server" Text="Vystavce ic" /> 
    <isor:TextBox ID="txtVystavceNazev" runat="server" /><br />
    <isor:TextBox ID="txtVystavceIC" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvVystavce" runat="server" ControlToValidate="txtVystavceIC" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatVystavce" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:HiddenField ID="hdVystavceId" runat="server" /><br />
    <asp:Label ID="lblCastka" runat="server" Text="Castka" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblCustomerRating" runat="server" Text="Customer rating" /> 
    <isor:ExtendedTextBox ID="txtCastka" runat="server" /><br />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <isor:TextBox ID="txtCustomerRating" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuVystavce" runat="server" Text="Limit zavazku vystavce" /> 
    <asp:Label ID="lblCastkaLimitu" runat="server" Text="Castka limitu" /> 
    <isor:DropDownList ID="ddlLimitZavazkuVystavce" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvLimitZavazkuVystavce" runat="server" ControlToValidate="ddlLimitZavazkuVystavce" ErrorMessage="*" Display="Dynamic" />
    <isor:ExtendedTextBox ID="txtCastkaLimitu" runat="server" /><br />
    <asp:PlaceHolder ID="phZemeVystavce" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblLimitZavazkuZeme" runat="server" Text="Limit zavazku zeme" /> 
    <asp:Label ID="lblCastkaLimituZeme" runat="server" Text="Castka limitu zeme" /> 
    <isor:DropDownList ID="ddlCastkaLimituZeme" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvCastkaLimituZeme" runat="server" ControlToValidate="ddlCastkaLimituZeme" ErrorMessage="*" Display="Dynamic" />
    <isor:ExtendedTextBox ID="txtCastkaLimituZeme" runat="server" /><br />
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
