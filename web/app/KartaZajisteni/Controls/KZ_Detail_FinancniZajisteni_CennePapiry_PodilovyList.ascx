<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList" %>
<%@ Register TagPrefix="kz" TagName="DatePickerAjax" Src="~/app/KartaZajisteni/Obecne/DatePickerAjax.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblEmitentNazev" runat="server" Text="Emitent nazev" /> 
    <asp:Label ID="lblEmitentIC" runat="server" Text="Emitent ic" /> 
    <asp:HiddenField ID="hdEminentId" runat="server" /><br />
    <isor:TextBox ID="txtEmitentNazev" runat="server" /><br />
    <isor:TextBox ID="txtEmitentIC" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvEmitent" runat="server" ControlToValidate="txtEmitentIC" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatEmitenta" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:Label ID="lblNominalniHodnotaJedneAkcie" runat="server" Text="Nominalni hodnota jedne akcie" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblPocetZastavenychAkcii" runat="server" Text="Pocet zastavenych akcii" /> 
    <asp:Label ID="lblCelkovaNominalniHodnotaZastavenychPodilu" runat="server" Text="Celkova nominalni hodnota zastavenych podilu" /> 
    <isor:TextBox ID="txtNominalniHodnotaJedneAkcie" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvNominalniHodnotaJedneAkcie" runat="server" ControlToValidate="txtNominalniHodnotaJedneAkcie" ErrorMessage="*" Display="Dynamic" />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvMena" runat="server" ControlToValidate="ddlMena" ErrorMessage="*" Display="Dynamic" />
    <isor:TextBox ID="txtPocetZastavenychAkcii" runat="server" /><br />
    <isor:TextBox ID="txtCelkovaNominalniHodnotaZastavenychPodilu" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <kz:DatePickerAjax ID="dtDatumUzavreniZarucniSmlouvy" runat="server" />
    <kz:DatePickerAjax ID="dtDatumUkonceniZarucniSmlouvy" runat="server" />
