<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Banky" %>
    <asp:Label ID="lblTypBanky" runat="server" Text="Typ banky" />
    <asp:Label ID="lblVydavajiciBanka" runat="server" Text="Vydavajici banka" />
    <isor:HistoryTextBox ID="ddlTypBanky" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlBanka" runat="server" /><br />
    <asp:Label ID="lblCastka" runat="server" Text="Castka" />
    <asp:Label ID="lblMena" runat="server" Text="Mena" />
    <asp:Label ID="lblCustomerRating" runat="server" Text="Customer rating" />
    <isor:HistoryTextBox ID="txtCastka" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCustomerRating" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuVystavujiciBanky" runat="server" Text="Limit zavazku vystavujici banky" />
    <asp:Label ID="lblCastkaLimituBanky" runat="server" Text="Castka limitu banky" />
    <asp:Label ID="lblCastkaLimituBanky_Mena" runat="server" Text="Castka limitu banky mena" />
    <isor:HistoryTextBox ID="ddlLimitZavazkuVystavujiciBanky" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimituBanky" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlCastkaLimituBanky_Mena" runat="server" /><br />
    <asp:PlaceHolder ID="phZemeVystavujiciBanky" runat="server">
        <asp:Label ID="lblLimitZavazkuZemeVystavujiciBanky" runat="server" Text="Limit zavazku zeme vystavujici banky" />
        <asp:Label ID="lblCastkaLimituBankyZeme" runat="server" Text="Castka limitu banky zeme" />
        <asp:Label ID="lblCastkaLimituBankyZeme_Mena" runat="server" Text="Castka limitu banky zeme mena" />
        <isor:HistoryTextBox ID="ddlLimitZavazkuZemeVystavujiciBanky" runat="server" /><br />
        <isor:HistoryTextBox ID="txtCastkaLimituBankyZeme" runat="server" /><br />
        <isor:HistoryTextBox ID="ddlCastkaLimituBankyZeme_Mena" runat="server" /><br />
    </asp:PlaceHolder>
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" />
    <asp:Label ID="lblContractCreatedResource1" runat="server" Text="Contract created resource1" />
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
