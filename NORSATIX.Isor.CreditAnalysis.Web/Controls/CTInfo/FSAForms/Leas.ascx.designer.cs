namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms {
	public partial class Leas {
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblLeasingovaSpol;
		protected global::System.Web.UI.WebControls.Label lblIcRc;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbLeasingovaSpol;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
		protected global::System.Web.UI.WebControls.Label lblPredmet;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPredmet;
		protected global::System.Web.UI.WebControls.Label lblPuvodniVyse;
		protected global::System.Web.UI.WebControls.Label lblMena;
		protected global::System.Web.UI.WebControls.Label lblDatumPorizeni;
		protected global::System.Web.UI.WebControls.Label lblKonecnaSpl;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPuvodniVyse;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMena;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbDatumPorizeniMesic;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbDatumPorizeniRok;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKonecnaSplMesic;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKonecnaSplRok;
		protected global::System.Web.UI.WebControls.Label lblSplatnostAktRok;
		protected global::System.Web.UI.WebControls.Label lblSplatnostNaslRok;
		protected global::System.Web.UI.WebControls.Label lblSplatnostDalsiRoky;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbSplatnostAktRok;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbSplatnostNaslRok;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbSplatnostDalsiRoky;
		protected global::System.Web.UI.WebControls.Label lblZajisteni;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbZajisteni;
		protected global::System.Web.UI.WebControls.Label lblKomentar;
		protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
		protected RecordInfo ucRCI;
	}
}
