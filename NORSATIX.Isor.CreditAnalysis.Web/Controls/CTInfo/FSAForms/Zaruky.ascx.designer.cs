namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Zaruky {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lbl;
		protected global::System.Web.UI.WebControls.Label lblNazevRucitelRuceny;
		protected global::System.Web.UI.WebControls.Label lblIcRcRucitelRuceny;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazevRucitelRuceny;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRcRucitelRuceny;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.Label lblNazevVeritelBeneficient;
		protected global::System.Web.UI.WebControls.Label lblIcoRcVeritelBeneficient;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazevVeritelBeneficient;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcoRcVeritelBeneficient;
		protected global::System.Web.UI.WebControls.Label lblCastka;
		protected global::System.Web.UI.WebControls.Label lblMena;
		protected global::System.Web.UI.WebControls.Label lblPlatnostDo;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCastka;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMena;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPlatnostDo;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
