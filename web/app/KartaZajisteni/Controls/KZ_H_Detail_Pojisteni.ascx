<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Pojisteni" %>
    <asp:Label ID="lblPojisteny" runat="server" Text="Pojisteny" /> 
    <isor:HistoryTextBox ID="txtPojisteny" runat="server" /><br />
    <asp:Label ID="lblNazevPojistovny" runat="server" Text="Nazev pojistovny" /> 
    <asp:Label ID="lblTypPojisteni" runat="server" Text="Typ pojisteni" /> 
    <isor:HistoryTextBox ID="txtNazevPojistovny" runat="server" /><br />
    <isor:HistoryTextBox ID="txtTypPojisteni" runat="server" /><br />
    <asp:Label ID="lblCisloPojistneSmlouvy" runat="server" Text="Cislo pojistne smlouvy" /> 
    <asp:Label ID="lblCastkaPojisteni" runat="server" Text="Castka pojisteni" /> 
    <asp:Label ID="lblMenaPojisteni" runat="server" Text="Mena pojisteni" /> 
    <isor:HistoryTextBox ID="txtCisloPojistneSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaPojisteni" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMenaPojisteni" runat="server" /><br />
    <asp:Label ID="lblPopisObjektuPojisteni" runat="server" Text="Popis objektu pojisteni" /> 
    <isor:HistoryTextBox ID="txtPopisObjektuPojisteni" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
