using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList
    {
        protected Label lblEmitentNazev;
        protected Label lblEmitentIC;
        protected HistoryTextBox txtEmitentNazev;
        protected HistoryTextBox txtEmitentIC;
        protected Label lblNominalniHodnotaJedneAkcie;
        protected Label lblMena;
        protected Label lblPocetZastavenychAkcii;
        protected Label lblCelkovaNominalniHodnotaZastavenychPodilu;
        protected HistoryTextBox txtNominalniHodnotaJedneAkcie;
        protected HistoryTextBox txtMena;
        protected HistoryTextBox txtPocetZastavenychAkcii;
        protected HistoryTextBox txtCelkovaNominalniHodnotaZastavenychPodilu;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
