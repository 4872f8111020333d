namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_Pojisteni
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.WebControls.Label lblPojistenyNazevPrijmeni;
		protected global::System.Web.UI.WebControls.Label lblPojistenyIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPojistenyNazevPrijmeni;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPojistenyIcRc;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPojistenyNazevPrijmeni;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatPojisteneho;
		protected global::System.Web.UI.WebControls.Label lblNazevPojistovny;
		protected global::System.Web.UI.WebControls.Label lblTypPojisteni;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList dllNazevPojistovny;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNazevPojistovny;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtTypPojisteni;
		protected global::System.Web.UI.WebControls.Label lblCisloPojistneSmlouvy;
		protected global::System.Web.UI.WebControls.Label lblCastkaPojisteni;
		protected global::System.Web.UI.WebControls.Label lblMenaPojisteni;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCisloPojistneSmlouvy;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCisloPojistneSmlouvy;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaPojisteni;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCastkaPojistneSmlouvy;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMenaPojisteni;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMenaPojisteni;
		protected global::System.Web.UI.WebControls.Label lblPopisObjektuPojisteni;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPopisObjektuPojisteni;
		protected global::System.Web.UI.WebControls.Label lblApprovedLimitPcnt;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbApprovedLimitPcnt;
		protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
		protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPojistenyId;
	}
}
