namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class LongTermFinancing
    {
        protected global::System.Web.UI.WebControls.Label lblText1;

        protected global::System.Web.UI.WebControls.Label lblText2;

        protected global::System.Web.UI.WebControls.Label lblText3;

        protected global::System.Web.UI.WebControls.Label lblText4;

        protected global::System.Web.UI.WebControls.Label lblText5;

        protected global::System.Web.UI.UpdatePanel upUpload;

        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvFiles;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblAdd;

        protected global::NORSATIX.Isor.Web.UI.Controls.ControlModeOverrider cmo;

        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedFileUpload fuFile;

        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnAdd;

        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnRemove;
    }
}
