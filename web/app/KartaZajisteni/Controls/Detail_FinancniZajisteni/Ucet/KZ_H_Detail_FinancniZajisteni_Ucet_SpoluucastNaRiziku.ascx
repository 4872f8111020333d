<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" %>
    <asp:Label ID="lblTypBanky" runat="server" Text="Typ banky" /> 
    <asp:Label ID="lblBanka" runat="server" Text="Banka" /> 
    <isor:HistoryTextBox ID="ddlTypBanky" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlBanka" runat="server" /><br />
    <asp:Label ID="lblSpoluucast" runat="server" Text="Spoluucast" /> 
    <isor:HistoryTextBox ID="txtSpoluucast" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <asp:Label ID="lblCisloSmlouvy" runat="server" Text="Cislo smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCisloSmlouvy" runat="server" /><br />
