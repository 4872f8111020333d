namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class ZavNeuvedVRozv {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblProtistrana;
		protected global::System.Web.UI.WebControls.Label lblIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbProtistrana;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
		protected global::System.Web.UI.WebControls.Label lblCastka;
		protected global::System.Web.UI.WebControls.Label lblMena;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCastka;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMena;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
