<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka_Spoludluznik" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblSpoludluznik" runat="server" Text="Spoludluznik" /> 
    <asp:HiddenField ID="hdSpoludluznikId" runat="server" /><br />
    <isor:TextBox ID="txtSpoludluznikNazev" runat="server" /><br />
    <isor:TextBox ID="txtSpoludluznikIC" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvSpoludluznikNazev" runat="server" ControlToValidate="txtSpoludluznikNazev" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatSpoludluznika" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:Label ID="lblNumberOfGuaranteeAgreement" runat="server" Text="Number of guarantee agreement" /> 
    <isor:TextBox ID="tbNumberOfGuaranteeAgreement" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <asp:Label ID="lbPlatnostZarukyDo" runat="server" Text="Platnost zaruky do" /> 
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostZarukyDo" runat="server" />
