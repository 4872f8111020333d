namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_H_OtazkyLimit
  {
    protected global::System.Web.UI.WebControls.Label lblSeznam;
    protected global::System.Web.UI.WebControls.Label lblNazev;
    protected global::System.Web.UI.WebControls.Label lblLimit;
    protected global::System.Web.UI.WebControls.Label lblMaturita;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox tbSeznam;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox tbNazev;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox tbLimit;
    protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox tbMaturita;
    protected global::NORSATIX.Isor.Web.UI.Controls.ControlModeOverrider cmo;
    protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvOtazky;
  }
}
