namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms {
	public partial class SpolupracBanka {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblBanka;
		protected global::System.Web.UI.WebControls.Label lblObrat;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbBanka;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbObrat;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
