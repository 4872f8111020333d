<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Ostatni" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
    <asp:Panel ID="pnlZarukyException" runat="server"></asp:Panel>
    <asp:Label ID="lblGuaranteePcnt" runat="server" Text="Guarantee pcnt" /> 
    <asp:Label ID="lblNumberOfGuaranteeAgreement" runat="server" Text="Number of guarantee agreement" /> 
    <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" /> 
    <isor:TextBox ID="tbGuaranteePcnt" runat="server" /><br />
    <isor:TextBox ID="tbNumberOfGuaranteeAgreement" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtCisloSmlouvy" runat="server" /><br />
    <asp:PlaceHolder ID="phSmlouva" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <asp:Label ID="lbPlatnostZarukyDo" runat="server" Text="Platnost zaruky do" /> 
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtPlatnostZarukyDo" runat="server" />
    <asp:PlaceHolder ID="phPopis" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblPopis" runat="server" Text="Popis" /> 
    <isor:TextBox ID="txtPopis" runat="server" /><br />
    <asp:PlaceHolder ID="phUcet" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblCisloUctu" runat="server" Text="Cislo uctu" /> 
    <isor:TextBox ID="txtCisloUctuCDCP" runat="server" /><br />
