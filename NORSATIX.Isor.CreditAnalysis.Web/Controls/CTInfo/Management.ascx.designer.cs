namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Management
    {
        protected global::System.Web.UI.WebControls.Panel panManagement;
        protected global::System.Web.UI.WebControls.Label lblManagementTitle;
        protected global::System.Web.UI.WebControls.Image imgManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.PopupControlExt pcManagement;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpManagement;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.ManagementForms.ManagementOsoba ucManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExt gvManagement;
        protected global::System.Web.UI.WebControls.Panel panQn;
        protected global::NORSATIX.Isor.Dotazniky.Controls.QuestionnaireControl qn;
        protected global::System.Web.UI.WebControls.Label lblNoteTitle;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbNote;
    }
}
