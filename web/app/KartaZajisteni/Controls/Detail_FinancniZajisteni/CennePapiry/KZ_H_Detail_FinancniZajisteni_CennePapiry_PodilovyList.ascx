<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList" %>
    <asp:Label ID="lblEmitentNazev" runat="server" Text="Emitent nazev" /> 
    <asp:Label ID="lblEmitentIC" runat="server" Text="Emitent ic" /> 
    <isor:HistoryTextBox ID="txtEmitentNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtEmitentIC" runat="server" /><br />
    <asp:Label ID="lblNominalniHodnotaJedneAkcie" runat="server" Text="Nominalni hodnota jedne akcie" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblPocetZastavenychAkcii" runat="server" Text="Pocet zastavenych akcii" /> 
    <asp:Label ID="lblCelkovaNominalniHodnotaZastavenychPodilu" runat="server" Text="Celkova nominalni hodnota zastavenych podilu" /> 
    <isor:HistoryTextBox ID="txtNominalniHodnotaJedneAkcie" runat="server" /><br />
    <isor:HistoryTextBox ID="txtMena" runat="server" /><br />
    <isor:HistoryTextBox ID="txtPocetZastavenychAkcii" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCelkovaNominalniHodnotaZastavenychPodilu" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
