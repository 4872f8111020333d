namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
  public partial class KZ_Admin_Diskont
  {
    protected global::NORSATIX.Isor.Web.UI.Controls.Styles ctrlStyles;
    protected global::System.Web.UI.WebControls.Label lblTitle;
    protected global::System.Web.UI.WebControls.Repeater Repeater_Diskont;
    protected global::System.Web.UI.WebControls.Button btnChange;
    protected global::System.Web.UI.WebControls.Button btnSave;
    protected global::System.Web.UI.WebControls.Button btnBack;
  }
}
