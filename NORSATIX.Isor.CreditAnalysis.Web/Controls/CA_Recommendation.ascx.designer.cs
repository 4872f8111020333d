namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    public partial class CA_Recommendation
    {
		protected global::NORSATIX.Isor.Web.UI.Controls.Styles cssCa;
		protected global::System.Web.UI.WebControls.Label lblRecommendation;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRecommendation;
		protected global::System.Web.UI.WebControls.Panel panButtons;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnPrint;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnModify;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnSave;
		protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnCancel;
    }
}
