<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Spoludluznik" %>
    <asp:Label ID="lblSpoludluznikNazev" runat="server" Text="Spoludluznik nazev" /> 
    <asp:Label ID="lblSpoludluznikIC" runat="server" Text="Spoludluznik ic" /> 
    <isor:HistoryTextBox ID="txtSpoludluznikNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtSpoludluznikIC" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
