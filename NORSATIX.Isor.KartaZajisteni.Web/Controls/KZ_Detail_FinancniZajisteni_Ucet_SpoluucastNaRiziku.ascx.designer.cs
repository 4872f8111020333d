namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.WebControls.Label lblTypBanky;
		protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDownLabel;
		protected global::System.Web.UI.WebControls.Label lblBanka;
		protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchFieldLabel;
		protected global::System.Web.UI.WebControls.Label lblBankaNazev;
		protected global::System.Web.UI.WebControls.Label lblBankaIC;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypBanky;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypBanky;
		protected global::System.Web.UI.WebControls.PlaceHolder phBankDropDown;
		protected global::System.Web.UI.WebControls.HiddenField hdBankaId;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlBanka;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaDdl;
		protected global::System.Web.UI.WebControls.PlaceHolder phBankSearchField;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaNazev;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaIC;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaId;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaTxt;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatBanku;
		protected global::System.Web.UI.WebControls.Label lblSpoluucast;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtSpoluucast;
		protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
		protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
		protected global::System.Web.UI.WebControls.Label lblCisloSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCisloSmlouvy;
	}
}
