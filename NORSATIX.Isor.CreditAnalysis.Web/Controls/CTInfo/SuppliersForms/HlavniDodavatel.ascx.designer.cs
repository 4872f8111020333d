namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms
{
    public partial class HlavniDodavatel
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblNazev;
        protected global::System.Web.UI.WebControls.Label lblIcRc;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbIcRc;
        protected global::System.Web.UI.WebControls.Label lblNakupy;
        protected global::System.Web.UI.WebControls.Label lblPodil;
        protected global::System.Web.UI.WebControls.Label lblMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbNakupy;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPodil;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbMena;
        protected global::System.Web.UI.WebControls.Label lblKomodita;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbKomodita;
        protected global::System.Web.UI.WebControls.Label lblPlatPodm;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbPlatPodm;
        protected global::System.Web.UI.WebControls.Label lblKomentar;
        protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.RecordInfo ucRCI;
    }
}
