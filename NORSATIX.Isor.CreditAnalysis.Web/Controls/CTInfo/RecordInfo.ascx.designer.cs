namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class RecordInfo
    {
        protected global::System.Web.UI.WebControls.Label lblCreatedBy;
        protected global::System.Web.UI.WebControls.Label lblCreatedOn;
        protected global::System.Web.UI.WebControls.Label lblModifiedBy;
        protected global::System.Web.UI.WebControls.Label lblModifiedOn;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCreatedBy;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbCreatedOn;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbModifiedBy;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBoxExt tbModifiedOn;
        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnBack;
    }
}
