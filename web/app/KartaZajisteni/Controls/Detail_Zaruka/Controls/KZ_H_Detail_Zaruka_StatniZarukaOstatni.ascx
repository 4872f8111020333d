<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_StatniZarukaOstatni" %>
    <asp:Label ID="lblTypRucitele" runat="server" Text="Typ rucitele" /> 
    <asp:Label ID="lblZeme" runat="server" Text="Zeme" /> 
    <isor:HistoryTextBox ID="ddlTypRucitele" runat="server" /><br />
    <isor:HistoryTextBox ID="txtZeme" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuPoskytujiciZeme" runat="server" Text="Limit zavazku poskytujici zeme" /> 
    <asp:Label ID="lblLimitPoskytujiciZeme" runat="server" Text="Limit poskytujici zeme" /> 
    <asp:Label ID="lblLimitPoskytujiciZeme_Mena" runat="server" Text="Limit poskytujici zeme mena" /> 
    <isor:HistoryTextBox ID="ddlLimitZavazkuPoskytujiciZeme" runat="server" /><br />
    <isor:HistoryTextBox ID="txtLimitPoskytujiciZeme" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlLimitPoskytujiciZeme_Mena" runat="server" /><br />
    <asp:Label ID="lblStatemPodporovanaInstituce" runat="server" Text="Statem podporovana instituce" /> 
    <isor:HistoryTextBox ID="txtInstituceNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtInstituceIC" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuInstituce" runat="server" Text="Limit zavazku instituce" /> 
    <asp:Label ID="lblCastkaLimituInstituce" runat="server" Text="Castka limitu instituce" /> 
    <asp:Label ID="lblCastkaLimituInstituce_Mena" runat="server" Text="Castka limitu instituce mena" /> 
    <isor:HistoryTextBox ID="ddlLimitZavazkuInstituce" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimituInstituce" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlCastkaLimituInstituce_Mena" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
