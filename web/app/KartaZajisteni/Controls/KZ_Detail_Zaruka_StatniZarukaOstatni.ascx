<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka_StatniZarukaOstatni" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTypRucitele" runat="server" Text="Typ rucitele" /> 
    <asp:Label ID="lblZeme" runat="server" Text="Zeme" /> 
    <isor:DropDownList ID="ddlTypRucitele" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvTypRucitele" runat="server" ControlToValidate="ddlTypRucitele" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtZeme" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvZeme" runat="server" ControlToValidate="txtZeme" ErrorMessage="*" Display="Dynamic" />
    <asp:Label ID="lblLimitZavazkuPoskytujiciZeme" runat="server" Text="Limit zavazku poskytujici zeme" /> 
    <asp:Label ID="lblLimitPoskytujiciZeme" runat="server" Text="Limit poskytujici zeme" /> 
    <asp:Label ID="lblLimitPoskytujiciZeme_Mena" runat="server" Text="Limit poskytujici zeme mena" /> 
    <isor:DropDownList ID="ddlLimitZavazkuPoskytujiciZeme" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvLimitZavazkuPosktujiciZeme" runat="server" ControlToValidate="ddlLimitZavazkuPoskytujiciZeme" ErrorMessage="*" Display="Dynamic" />
    <isor:ExtendedTextBox ID="txtLimitPoskytujiciZeme" runat="server" /><br />
    <isor:DropDownList ID="ddlLimitPoskytujiciZeme_Mena" runat="server" /><br />
    <asp:Label ID="lblStatemPodporovanaInstituce" runat="server" Text="Statem podporovana instituce" /> 
    <isor:TextBox ID="txtInstituceNazev" runat="server" /><br />
    <isor:TextBox ID="txtInstituceIC" runat="server" /><br />
    <kz:PopupWindow ID="btnVyhledatInstituci" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:Label ID="lblLimitZavazkuInstituce" runat="server" Text="Limit zavazku instituce" /> 
    <asp:Label ID="lblCastkaLimituInstituce" runat="server" Text="Castka limitu instituce" /> 
    <asp:Label ID="lblCastkaLimituInstituce_Mena" runat="server" Text="Castka limitu instituce mena" /> 
    <isor:DropDownList ID="ddlLimitZavazkuInstituce" runat="server" /><br />
    <asp:HiddenField ID="hdInstituce" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtCastkaLimituInstituce" runat="server" /><br />
    <isor:DropDownList ID="ddlCastkaLimituInstituce_Mena" runat="server" /><br />
    <asp:Label ID="lblGuaranteePcnt" runat="server" Text="Guarantee pcnt" /> 
    <asp:Label ID="lblNumberOfGuaranteeAgreement" runat="server" Text="Number of guarantee agreement" /> 
    <isor:TextBox ID="tbGuaranteePcnt" runat="server" /><br />
    <isor:TextBox ID="tbNumberOfGuaranteeAgreement" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <asp:Label ID="lbPlatnostZarukyDo" runat="server" Text="Platnost zaruky do" /> 
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostZarukyDo" runat="server" />
