<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_StatniZarukaZeZakona" %>
    <asp:Label ID="lblTypRuucitele" runat="server" Text="Typ ruucitele" /> 
    <asp:Label ID="lblZeme" runat="server" Text="Zeme" /> 
    <isor:HistoryTextBox ID="ddlTypRucitele" runat="server" /><br />
    <isor:HistoryTextBox ID="txtZeme" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuPoskytujiciZeme" runat="server" Text="Limit zavazku poskytujici zeme" /> 
    <asp:Label ID="lblCastkaLimituPoskytujiciZeme" runat="server" Text="Castka limitu poskytujici zeme" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <isor:HistoryTextBox ID="ddlLimitZavazkuPoskytujiciZeme" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimituPoskytujiciZeme" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
