namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms {
	public partial class HlavniDluznik {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblNazev;
		protected global::System.Web.UI.WebControls.Label lblIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazev;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
		protected global::System.Web.UI.WebControls.Label lblCastka;
		protected global::System.Web.UI.WebControls.Label lblDnyPoSpl;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCastka;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbDnyPoSpl;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
