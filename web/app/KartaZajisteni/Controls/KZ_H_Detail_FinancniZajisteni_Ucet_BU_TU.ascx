<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU" %>
    <asp:Label ID="lblTypBanky" runat="server" Text="Typ banky" /> 
    <asp:Label ID="lblBanka" runat="server" Text="Banka" /> 
    <isor:HistoryTextBox ID="ddlTypBanky" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlBanka" runat="server" /><br />
    <asp:Label ID="lblCisloUctu" runat="server" Text="Cislo uctu" /> 
    <asp:Label ID="lblCastka" runat="server" Text="Castka" /> 
    <asp:Label ID="lblSyndikovaneFinancovani" runat="server" Text="Syndikovane financovani" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <isor:HistoryTextBox ID="txtCisloUctu" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCastka" runat="server" /><br />
    <asp:DropDownList ID="ddlSyndikovaneFinancovani" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
