<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_VeciMovite" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblKategorieMovitehoMajetku" runat="server" Text="Kategorie moviteho majetku" /> 
    <asp:Label ID="lblPodkategorieMovitehoMajetku" runat="server" Text="Podkategorie moviteho majetku" /> 
    <isor:DropDownList ID="ddlKategorieMovitehoMajetku" runat="server" OnSelectedIndexChanged="ddlKategorieMovitehoMajetku_onselectedindexchanged" AutoPostBack="true" /><br />
    <asp:RequiredFieldValidator ID="rfvKategorieMovitehoMajetku" runat="server" ControlToValidate="ddlKategorieMovitehoMajetku" ErrorMessage="*" Display="Dynamic" />
    <asp:RadioButtonList ID="rbPodkategorie" runat="server" OnSelectedIndexChanged="rbPodkategorie_onselectedindexchanged" AutoPostBack="true" /><br />
    <asp:Label ID="lblOznaceni" runat="server" Text="Oznaceni" /> 
    <asp:Label ID="lblTyp" runat="server" Text="Typ" /> 
    <isor:TextBox ID="txtOznaceni" runat="server" /><br />
    <isor:TextBox ID="txtTyp" runat="server" /><br />
    <asp:Label ID="lblInventarniCislo" runat="server" Text="Inventarni cislo" /> 
    <asp:Label ID="lblVyrobniCislo" runat="server" Text="Vyrobni cislo" /> 
    <isor:TextBox ID="txtInventarniCislo" runat="server" /><br />
    <isor:TextBox ID="txtVyrobniCislo" runat="server" /><br />
    <asp:Label ID="lblUmisteniMovitehoMajetku" runat="server" Text="Umisteni moviteho majetku" /> 
    <isor:TextBox ID="txtUmisteniMovitehoMajetku" runat="server" /><br />
    <asp:Label ID="lblMistoUlozeni" runat="server" Text="Misto ulozeni" /> 
    <asp:Label ID="lblKontaktniOsoba" runat="server" Text="Kontaktni osoba" /> 
    <asp:Label ID="lbltelefonniCislo" runat="server" Text="Lbltelefonni cislo" /> 
    <isor:TextBox ID="txtMistoUlozeni" runat="server" /><br />
    <isor:TextBox ID="txtKontaktniOsoba" runat="server" /><br />
    <isor:TextBox ID="txtTelefonniCislo" runat="server" /><br />
    <asp:Label ID="lblCisloPojistneSmlouvy" runat="server" Text="Cislo pojistne smlouvy" /> 
    <asp:Label ID="lbDrivejsiPoradi" runat="server" Text="Drivejsi poradi" /> 
    <isor:TextBox ID="tbCisloPojistneSmlouvy" runat="server" /><br />
    <isor:DropDownList ID="ddlDrivejsiPoradi" runat="server" /><br />
    <asp:PlaceHolder ID="chbsPozadovaneDokumenty" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblPozDocs" runat="server" Text="Poz docs" /> 
    <isor:ExtendedCheckBox ID="chbTechnickyPrukaz" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbTechnickaDokumentace" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbTechnickaDokumentaceLodi" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbLodniOsvedceni" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbMezinarodniOsvedceni" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbSchvaleniTypuPlavidla" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbCejchovniPrukaz" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbSchvaleniUradu" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbSchvaleniDrazniInspekce" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbProhlaseniOShode" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbStudieVlivuNaZP" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbCPKZasobam" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbZasobyZaPosledniSledovaneObdobi" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbPojisteni" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbZarazovaciProtokol" runat="server" /><br />
    <isor:ExtendedCheckBox ID="chbOpravkyKMajetku" runat="server" /><br />
    <asp:Label ID="lblCountryOfCollateral" runat="server" Text="Country of collateral" /> 
    <isor:TextBox ID="tbCountryOfCollateral" runat="server" /><br />
