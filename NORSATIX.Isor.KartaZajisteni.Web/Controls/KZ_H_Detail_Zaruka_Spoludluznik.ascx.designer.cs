namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka_Spoludluznik
    {
        protected global::System.Web.UI.WebControls.Label lblSpoludluznikNazev;
        protected global::System.Web.UI.WebControls.Label lblSpoludluznikIC;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtSpoludluznikNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtSpoludluznikIC;
        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
