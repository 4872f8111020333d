namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU
    {
        protected global::System.Web.UI.WebControls.Label lblTypBanky;
        protected global::System.Web.UI.WebControls.Label lblBanka;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlTypBanky;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlBanka;
        protected global::System.Web.UI.WebControls.Label lblCisloUctu;
        protected global::System.Web.UI.WebControls.Label lblCastka;
        protected global::System.Web.UI.WebControls.Label lblSyndikovaneFinancovani;
        protected global::System.Web.UI.WebControls.Label lblMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCisloUctu;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastka;
        protected global::System.Web.UI.WebControls.DropDownList ddlSyndikovaneFinancovani;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlMena;
        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
    }
}
