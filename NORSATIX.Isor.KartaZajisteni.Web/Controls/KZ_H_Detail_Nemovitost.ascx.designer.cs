namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Nemovitost
    {
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Nemovitost_LV KZ_NemovitostList_Actual;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Nemovitost_LV KZ_NemovitostList_Old;

        protected global::System.Web.UI.WebControls.Label lblUzitnaPlochCelkem;

        protected global::System.Web.UI.WebControls.Label lblVymeraPozemku;

        protected global::System.Web.UI.WebControls.Label lblPocetBytovychJednotiek;

        protected global::System.Web.UI.WebControls.Label lblZastavenaPlochaCelkem;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtUzitnaPlochCelkem;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVymeraPozemku;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtPocetBytovychJednotiek;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtZastavenaPlochaCelkem;
    }
}
