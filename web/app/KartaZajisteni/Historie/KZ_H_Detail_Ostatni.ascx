<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Historie.KZ_H_Detail_Ostatni" %>
    <asp:PlaceHolder ID="phSmlouva" runat="server">
        <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" />
        <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" />
        <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" />
        <isor:HistoryTextBox ID="txtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
        <isor:HistoryTextBox ID="txtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
        <isor:HistoryTextBox ID="txtCisloSmlouvy" runat="server" /><br />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phPopis" runat="server">
        <asp:Label ID="lblPopis" runat="server" Text="Popis" />
        <isor:HistoryTextBox ID="txtPopis" runat="server" /><br />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phUcet" runat="server">
        <asp:Label ID="lblCisloUctu" runat="server" Text="Cislo uctu" />
        <isor:HistoryTextBox ID="txtCisloUctuCDCP" runat="server" /><br />
    </asp:PlaceHolder>
