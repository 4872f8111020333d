namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Branch
    {
        protected global::System.Web.UI.WebControls.Label lblPodnikani;
        protected global::System.Web.UI.WebControls.Image imgPodnikani;
        protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbPodnikani;
        protected global::System.Web.UI.WebControls.Label lblKonkurence;
        protected global::System.Web.UI.WebControls.Image imgKonkurence;
        protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKonkurence;
    }
}
