namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Hlavicka
    {
        protected global::System.Web.UI.WebControls.Label lblNazev;

        protected global::System.Web.UI.WebControls.Label lblKodZajisteni;

        protected global::System.Web.UI.WebControls.Label lblVerze;

        protected global::System.Web.UI.WebControls.Label lblSemafor;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtNazev;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtKodZajisteni;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVerze;

        protected global::System.Web.UI.WebControls.Image imgZelena;

        protected global::System.Web.UI.WebControls.Image imgCervena;

        protected global::System.Web.UI.WebControls.Label lblSkupinaZajisteni;

        protected global::System.Web.UI.WebControls.Label lblStav;

        protected global::System.Web.UI.WebControls.Label lblEditovano;

        protected global::System.Web.UI.WebControls.Label lblEditor;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlSkupinaZajisteni;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtStav;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtEditovano;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtEditor;

        protected global::System.Web.UI.WebControls.Label lblTypZajisteni;

        protected global::System.Web.UI.WebControls.Label lblUznatelnostBaselII;

        protected global::System.Web.UI.WebControls.Label lblSparovanaS;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlTypZajisteni;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlUznatelnostBaselII;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtSparovanaS;

        protected global::System.Web.UI.WebControls.Label lblPopis;

        protected global::System.Web.UI.WebControls.Label lblNahradila;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtPopis;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtNahradila;
    }
}
