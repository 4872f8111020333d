<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Ruceni" %>
    <asp:Label ID="lblRucitelNazev" runat="server" Text="Rucitel nazev" /> 
    <asp:Label ID="lblRucitelIC" runat="server" Text="Rucitel ic" /> 
    <isor:HistoryTextBox ID="txtRucitelNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtRucitelIC" runat="server" /><br />
    <asp:Label ID="lblPravo" runat="server" Text="Pravo" /> 
    <asp:Label ID="lblLimitZavazkuRucitele" runat="server" Text="Limit zavazku rucitele" /> 
    <asp:Label ID="lblCastkaLimitu" runat="server" Text="Castka limitu" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <isor:HistoryTextBox ID="ddlPravo" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlLimitZavazkuRucitele" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimitu" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
