namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Pohledavky
    {
        protected global::System.Web.UI.WebControls.Panel pnlOdberatel;

        protected global::System.Web.UI.WebControls.Label lblOdberatelNazevPrijmeni;

        protected global::System.Web.UI.WebControls.Label lblOdberatelIcoRc;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtOdberatelNazevPrijmeni;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtOdberatelIcoRc;

        protected global::System.Web.UI.WebControls.Label lblDatumUzavrenizarucniSmlouvy;

        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;

        protected global::System.Web.UI.WebControls.Label lblCisloSmlouvy;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavrenizarucniSmlouvy;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCisloSmlouvy;
    }
}
