<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Pohledavky" %>
    <asp:Panel ID="pnlOdberatel" runat="server">
        <asp:Label ID="lblOdberatelNazevPrijmeni" runat="server" Text="Odberatel nazev prijmeni" />
        <asp:Label ID="lblOdberatelIcoRc" runat="server" Text="Odberatel ico rc" />
        <isor:HistoryTextBox ID="txtOdberatelNazevPrijmeni" runat="server" /><br />
        <isor:HistoryTextBox ID="txtOdberatelIcoRc" runat="server" /><br />
    </asp:Panel>
    <asp:Label ID="lblDatumUzavrenizarucniSmlouvy" runat="server" Text="Datum uzavrenizarucni smlouvy" />
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" />
    <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" />
    <isor:HistoryTextBox ID="dtDatumUzavrenizarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCisloSmlouvy" runat="server" /><br />
