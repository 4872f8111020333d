using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka_StatniZarukaOstatni
    {
        protected Label lblTypRucitele;
        protected Label lblZeme;
        protected HistoryTextBox ddlTypRucitele;
        protected HistoryTextBox txtZeme;
        protected Label lblLimitZavazkuPoskytujiciZeme;
        protected Label lblLimitPoskytujiciZeme;
        protected Label lblLimitPoskytujiciZeme_Mena;
        protected HistoryTextBox ddlLimitZavazkuPoskytujiciZeme;
        protected HistoryTextBox txtLimitPoskytujiciZeme;
        protected HistoryTextBox ddlLimitPoskytujiciZeme_Mena;
        protected Label lblStatemPodporovanaInstituce;
        protected HistoryTextBox txtInstituceNazev;
        protected HistoryTextBox txtInstituceIC;
        protected Label lblLimitZavazkuInstituce;
        protected Label lblCastkaLimituInstituce;
        protected Label lblCastkaLimituInstituce_Mena;
        protected HistoryTextBox ddlLimitZavazkuInstituce;
        protected HistoryTextBox txtCastkaLimituInstituce;
        protected HistoryTextBox ddlCastkaLimituInstituce_Mena;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
