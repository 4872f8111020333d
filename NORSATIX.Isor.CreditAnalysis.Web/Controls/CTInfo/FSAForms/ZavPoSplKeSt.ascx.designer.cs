namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class ZavPoSplKeSt {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblInstituce;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbInstituce;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
