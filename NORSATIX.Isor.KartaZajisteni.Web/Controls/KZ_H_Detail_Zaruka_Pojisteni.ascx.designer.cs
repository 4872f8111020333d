namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Pojisteni
    {
        protected global::System.Web.UI.WebControls.Label lblPojisteny;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtPojisteny;
        protected global::System.Web.UI.WebControls.Label lblNazevPojistovny;
        protected global::System.Web.UI.WebControls.Label lblTypPojisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtNazevPojistovny;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtTypPojisteni;
        protected global::System.Web.UI.WebControls.Label lblCisloPojistneSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblCastkaPojisteni;
        protected global::System.Web.UI.WebControls.Label lblMenaPojisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCisloPojistneSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaPojisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlMenaPojisteni;
        protected global::System.Web.UI.WebControls.Label lblPopisObjektuPojisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtPopisObjektuPojisteni;
        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
