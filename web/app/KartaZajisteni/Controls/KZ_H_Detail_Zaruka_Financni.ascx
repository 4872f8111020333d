<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Financni" %>
    <asp:Label ID="lblVystavceNazev" runat="server" Text="Vystavce nazev" /> 
    <asp:Label ID="lblVystavceIC" runat="server" Text="Vystavce ic" /> 
    <isor:HistoryTextBox ID="txtVystavceNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtVystavceIC" runat="server" /><br />
    <asp:Label ID="lblCastka" runat="server" Text="Castka" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblCustomerRating" runat="server" Text="Customer rating" /> 
    <isor:HistoryTextBox ID="txtCastka" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCustomerRating" runat="server" /><br />
    <asp:Label ID="lblLimitZavazkuVystavce" runat="server" Text="Limit zavazku vystavce" /> 
    <asp:Label ID="lblCastkaLimitu" runat="server" Text="Castka limitu" /> 
    <asp:Label ID="lblCastkaLimitu_Mena" runat="server" Text="Castka limitu mena" /> 
    <isor:HistoryTextBox ID="ddlLimitZavazkuVystavce" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimitu" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlCastkaLimitu_Mena" runat="server" /><br />
    <asp:PlaceHolder ID="phZemeVystavce" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblLimitZavazkuZemeVystavce" runat="server" Text="Limit zavazku zeme vystavce" /> 
    <asp:Label ID="lblCastkaLimituZeme" runat="server" Text="Castka limitu zeme" /> 
    <asp:Label ID="lblCastkaLimituZeme_Mena" runat="server" Text="Castka limitu zeme mena" /> 
    <isor:HistoryTextBox ID="ddlLimitZavazkuZemeVystavce" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastkaLimituZeme" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlCastkaLimituZeme_Mena" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblContractCreatedResource1" runat="server" Text="Contract created resource1" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
