using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_CennePapiry
    {
        protected Label lblEmitentNazev;
        protected Label lblEmitentIC;
        protected HistoryTextBox txtEmitentNazev;
        protected HistoryTextBox txtEmitentIC;
        protected Label lblISIN;
        protected Label lblDruhAkcii;
        protected HistoryTextBox txtISIN;
        protected HistoryTextBox ddlDruhAkcii;
        protected Label lblPodoba;
        protected Label lblForma;
        protected Label lblObchodovatelnost;
        protected HistoryTextBox ddlPodoba;
        protected HistoryTextBox ddlForma;
        protected HistoryTextBox ddlObchodovatelnost;
        protected Label lblObchodovatelnostPodrobnosti;
        protected HistoryTextBox txtObchodovatelnostPodrobnosti;
        protected Label lblNominalniHodnotaJedneAkcie;
        protected Label lblMena;
        protected Label lblPocetZastavenychAkcii;
        protected Label lblCelkovaNominalniHodnotaZastavenychPodilu;
        protected HistoryTextBox txtNominalniHodnotaJedneAkcie;
        protected HistoryTextBox ddlMena;
        protected HistoryTextBox txtPocetZastavenychAkcii;
        protected HistoryTextBox txtCelkovaNominalniHodnotaZastavenychPodilu;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
