<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_CennePapiry" %>
    <asp:Label ID="lblEmitentNazev" runat="server" Text="Emitent nazev" /> 
    <asp:Label ID="lblEmitentIC" runat="server" Text="Emitent ic" /> 
    <isor:HistoryTextBox ID="txtEmitentNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtEmitentIC" runat="server" /><br />
    <asp:Label ID="lblISIN" runat="server" Text="Isin" /> 
    <asp:Label ID="lblDruhAkcii" runat="server" Text="Druh akcii" /> 
    <isor:HistoryTextBox ID="txtISIN" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlDruhAkcii" runat="server" /><br />
    <asp:Label ID="lblPodoba" runat="server" Text="Podoba" /> 
    <asp:Label ID="lblForma" runat="server" Text="Forma" /> 
    <asp:Label ID="lblObchodovatelnost" runat="server" Text="Obchodovatelnost" /> 
    <isor:HistoryTextBox ID="ddlPodoba" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlForma" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlObchodovatelnost" runat="server" /><br />
    <asp:Label ID="lblObchodovatelnostPodrobnosti" runat="server" Text="Obchodovatelnost podrobnosti" /> 
    <isor:HistoryTextBox ID="txtObchodovatelnostPodrobnosti" runat="server" /><br />
    <asp:Label ID="lblNominalniHodnotaJedneAkcie" runat="server" Text="Nominalni hodnota jedne akcie" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <asp:Label ID="lblPocetZastavenychAkcii" runat="server" Text="Pocet zastavenych akcii" /> 
    <asp:Label ID="lblCelkovaNominalniHodnotaZastavenychPodilu" runat="server" Text="Celkova nominalni hodnota zastavenych podilu" /> 
    <isor:HistoryTextBox ID="txtNominalniHodnotaJedneAkcie" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlMena" runat="server" /><br />
    <isor:HistoryTextBox ID="txtPocetZastavenychAkcii" runat="server" /><br />
    <isor:HistoryTextBox ID="txtCelkovaNominalniHodnotaZastavenychPodilu" runat="server" /><br />
    <asp:Label ID="lblDatumUzavreniZarucniSmlouvy" runat="server" Text="Datum uzavreni zarucni smlouvy" /> 
    <asp:Label ID="lblDatumUkonceniZarucniSmlouvy" runat="server" Text="Datum ukonceni zarucni smlouvy" /> 
    <isor:HistoryTextBox ID="dtDatumUzavreniZarucniSmlouvy" runat="server" /><br />
    <isor:HistoryTextBox ID="dtDatumUkonceniZarucniSmlouvy" runat="server" /><br />
