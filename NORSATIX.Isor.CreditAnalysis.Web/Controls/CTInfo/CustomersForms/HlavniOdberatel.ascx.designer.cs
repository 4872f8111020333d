namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms {
	public partial class HlavniOdberatel {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblNazev;
		protected global::System.Web.UI.WebControls.Label lblIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazev;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
		protected global::System.Web.UI.WebControls.Label lblTrzby;
		protected global::System.Web.UI.WebControls.Label lblPodil;
		protected global::System.Web.UI.WebControls.Label lblMena;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbTrzby;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPodil;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMena;
		protected global::System.Web.UI.WebControls.Label lblKomodita;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKomodita;
		protected global::System.Web.UI.WebControls.Label lblSplatnost;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbSplatnost;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
