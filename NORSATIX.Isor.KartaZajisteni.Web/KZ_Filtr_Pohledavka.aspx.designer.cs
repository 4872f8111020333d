namespace NORSATIX.Isor.KartaZajisteni.Web
{
	public partial class KZ_Filtr_Pohledavka
	{
		protected global::System.Web.UI.WebControls.Label lblPrijmeni;

		protected global::System.Web.UI.WebControls.Label lblJmeno;

		protected global::System.Web.UI.WebControls.Label lblRCICO;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;
	}
}
