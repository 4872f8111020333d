namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_ZakladniInformace_RealizovanaHodnota
	{
		protected global::System.Web.UI.WebControls.Label lblCastka;

		protected global::System.Web.UI.WebControls.Label lblMena;

		protected global::System.Web.UI.WebControls.Label lblDatum;

		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastka;

		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;

		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatum;
	}
}
