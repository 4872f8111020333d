namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class FinInstitutions
    {
        protected global::System.Web.UI.WebControls.Label lblPredpokladaneVyuzitiTitle;
        protected global::System.Web.UI.WebControls.Image imgPredpokladaneVyuziti;
        protected global::NORSATIX.Isor.Web.UI.Controls.MemoBoxExt mbKomentar;
        protected global::System.Web.UI.WebControls.Label lblLoansTitle;
        protected global::System.Web.UI.WebControls.Image imgLoansTitle;
        protected global::NORSATIX.Isor.Web.UI.Controls.PopupControlExt pcLoan;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl1;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpLoan;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent1;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms.Loan ucLoan;
        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExt gvLoan;
        protected global::System.Web.UI.WebControls.Label lblCelkem;
        protected global::System.Web.UI.WebControls.Label lblSpolupracBankaTitle;
        protected global::System.Web.UI.WebControls.Image imgSpolupracBanka;
        protected global::NORSATIX.Isor.Web.UI.Controls.PopupControlExt pcSpolupracBanka;
        protected global::DevExpress.Web.ASPxPopupControl.PopupControlContentControl PopupControlContentControl2;
        protected global::DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel cbpSpolupracBanka;
        protected global::DevExpress.Web.ASPxPanel.PanelContent PanelContent2;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms.SpolupracBanka ucSpolupracBanka;
        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExt gvSpolupracBanka;
    }
}
