namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms {
	public partial class Loan {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblCreditor;
		protected global::System.Web.UI.WebControls.Label lblIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCreditor;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
		protected global::System.Web.UI.WebControls.Label lblProductType;
		protected global::System.Web.UI.WebControls.Label lblProductTypeCompletion;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbProductType;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbProductTypeCompletion;
		protected global::System.Web.UI.WebControls.Label lblActualLimit;
		protected global::System.Web.UI.WebControls.Label lblActualPumping;
		protected global::System.Web.UI.WebControls.Label lblAnnuity;
		protected global::System.Web.UI.WebControls.Label lblCurrencyCode;
		protected global::System.Web.UI.WebControls.Label lblMaturityOfCredit;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbActualLimit;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbActualPumping;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbAnnuity;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCurrencyCode;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMaturityOfCredit;
		protected global::System.Web.UI.WebControls.Label lblVyseSplatek;
		protected global::System.Web.UI.WebControls.Label Label9;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbVyseSplatek;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt Textboxext9;
		protected RecordInfo ucRCI;
	}
}
