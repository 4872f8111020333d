namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_Pojistne
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;

		protected global::System.Web.UI.WebControls.Label lblDatumPrvniPlatby;

		protected global::System.Web.UI.WebControls.Label lblPlatnostSmlouvy;

		protected global::System.Web.UI.WebControls.Label lblPeriodicita;

		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumPrvniPlatby;

		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostSmlouvy;

		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPeriodicita;

		protected global::System.Web.UI.WebControls.Button btnGeneratePlan;

		protected global::System.Web.UI.WebControls.GridView gvPojistne;
	}
}
