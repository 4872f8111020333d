namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_H_Detail_Zaruka_Financni
  {
    protected global::System.Web.UI.WebControls.Label lblVystavceNazev;
    protected global::System.Web.UI.WebControls.Label lblVystavceIC;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVystavceNazev;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVystavceIC;
    protected global::System.Web.UI.WebControls.Label lblCastka;
    protected global::System.Web.UI.WebControls.Label lblMena;
    protected global::System.Web.UI.WebControls.Label lblCustomerRating;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastka;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlMena;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCustomerRating;
    protected global::System.Web.UI.WebControls.Label lblLimitZavazkuVystavce;
    protected global::System.Web.UI.WebControls.Label lblCastkaLimitu;
    protected global::System.Web.UI.WebControls.Label lblCastkaLimitu_Mena;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlLimitZavazkuVystavce;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaLimitu;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlCastkaLimitu_Mena;
    protected global::System.Web.UI.WebControls.PlaceHolder phZemeVystavce;
    protected global::System.Web.UI.WebControls.Label lblLimitZavazkuZemeVystavce;
    protected global::System.Web.UI.WebControls.Label lblCastkaLimituZeme;
    protected global::System.Web.UI.WebControls.Label lblCastkaLimituZeme_Mena;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlLimitZavazkuZemeVystavce;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaLimituZeme;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlCastkaLimituZeme_Mena;
    protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
    protected global::System.Web.UI.WebControls.Label lblContractCreatedResource1;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
  }
}
