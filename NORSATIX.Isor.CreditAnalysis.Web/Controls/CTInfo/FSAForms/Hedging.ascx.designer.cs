namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Hedging {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblPrice;
		protected global::System.Web.UI.WebControls.Label lblCurrencycode;
		protected global::System.Web.UI.WebControls.Label lblEnding;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPrice;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCurrencycode;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbEnding;
		protected global::System.Web.UI.WebControls.Label lblCommentary;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbCommentary;
		protected RecordInfo ucRCI;
	}
}
