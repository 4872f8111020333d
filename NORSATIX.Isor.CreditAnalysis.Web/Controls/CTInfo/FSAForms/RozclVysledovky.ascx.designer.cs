namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class RozclVysledovky {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblNazevPolozky;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazevPolozky;
		protected global::System.Web.UI.WebControls.Label lblKeKonciRoku;
		protected global::System.Web.UI.WebControls.Label lblKDatu;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKeKonciRoku;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKDatu;
		protected RecordInfo ucRCI;
	}
}
