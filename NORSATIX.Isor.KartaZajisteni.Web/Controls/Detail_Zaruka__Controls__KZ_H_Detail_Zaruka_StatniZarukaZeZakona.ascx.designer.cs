using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka_StatniZarukaZeZakona
    {
        protected Label lblTypRuucitele;
        protected Label lblZeme;
        protected HistoryTextBox ddlTypRucitele;
        protected HistoryTextBox txtZeme;
        protected Label lblLimitZavazkuPoskytujiciZeme;
        protected Label lblCastkaLimituPoskytujiciZeme;
        protected Label lblMena;
        protected HistoryTextBox ddlLimitZavazkuPoskytujiciZeme;
        protected HistoryTextBox txtCastkaLimituPoskytujiciZeme;
        protected HistoryTextBox ddlMena;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
