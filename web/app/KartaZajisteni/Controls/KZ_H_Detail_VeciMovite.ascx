<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_VeciMovite" %>
    <asp:Label ID="lblKategorieMovitehoMajetku" runat="server" Text="Kategorie moviteho majetku" /> 
    <asp:Label ID="lblPodkategorieMovitehoMajetku" runat="server" Text="Podkategorie moviteho majetku" /> 
    <isor:HistoryTextBox ID="ddlKategorieMovitehoMajetku" runat="server" /><br />
    <isor:HistoryTextBox ID="txtPodkategorie" runat="server" /><br />
    <asp:Label ID="lblOznaceni" runat="server" Text="Oznaceni" /> 
    <asp:Label ID="lblTyp" runat="server" Text="Typ" /> 
    <isor:HistoryTextBox ID="txtOznaceni" runat="server" /><br />
    <isor:HistoryTextBox ID="txtTyp" runat="server" /><br />
    <asp:Label ID="lblInventarniCislo" runat="server" Text="Inventarni cislo" /> 
    <asp:Label ID="lblVyrobniCislo" runat="server" Text="Vyrobni cislo" /> 
    <isor:HistoryTextBox ID="txtInventarniCislo" runat="server" /><br />
    <isor:HistoryTextBox ID="txtVyrobniCislo" runat="server" /><br />
    <asp:Label ID="lblUmisteniMovitehoMajetku" runat="server" Text="Umisteni moviteho majetku" /> 
    <isor:HistoryTextBox ID="txtUmisteniMovitehoMajetku" runat="server" /><br />
    <asp:Label ID="lblMistoUlozeni" runat="server" Text="Misto ulozeni" /> 
    <asp:Label ID="lblKontaktniOsoba" runat="server" Text="Kontaktni osoba" /> 
    <asp:Label ID="lbltelefonniCislo" runat="server" Text="Lbltelefonni cislo" /> 
    <isor:HistoryTextBox ID="txtMistoUlozeni" runat="server" /><br />
    <isor:HistoryTextBox ID="txtKontaktniOsoba" runat="server" /><br />
    <isor:HistoryTextBox ID="txtTelefonniCislo" runat="server" /><br />
    <asp:CheckBoxList ID="chbItems" runat="server" /><br />
    <isor:HistoryCheckBoxList ID="cblHistory" runat="server" /><br />
