namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Trezor_Item
    {
        protected global::System.Web.UI.WebControls.Literal lTitle;
        protected global::System.Web.UI.WebControls.Literal lIDKZ;
        protected global::System.Web.UI.WebControls.Literal lPartner;
        protected global::System.Web.UI.WebControls.Literal lSegment;
        protected global::System.Web.UI.WebControls.Literal lDocCode;
        protected global::System.Web.UI.WebControls.TextBox tbIDKZ;
        protected global::System.Web.UI.WebControls.TextBox tbPartner;
        protected global::System.Web.UI.WebControls.DropDownList ddlPartner;
        protected global::System.Web.UI.WebControls.TextBox tbSegment;
        protected global::System.Web.UI.WebControls.DropDownList ddlSegment;
        protected global::System.Web.UI.WebControls.TextBox tbDocCode;
        protected global::System.Web.UI.WebControls.Literal lDescr;
        protected global::System.Web.UI.WebControls.TextBox tbDescr;
        protected global::System.Web.UI.WebControls.Literal lAuthor;
        protected global::System.Web.UI.WebControls.Literal lApprove;
        protected global::System.Web.UI.WebControls.TextBox tbAuthor;
        protected global::System.Web.UI.WebControls.TextBox tbApprove;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnChange;
        protected global::System.Web.UI.WebControls.Button btnContinue;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnSendNext;
        protected global::System.Web.UI.WebControls.Button btnSendBack;
        protected global::System.Web.UI.WebControls.Button btnComplete;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Panel pState;
        protected global::System.Web.UI.WebControls.Literal lState;
        protected global::System.Web.UI.WebControls.DataGrid dgState;
        protected global::System.Web.UI.WebControls.Panel pAttachment;
        protected global::System.Web.UI.WebControls.Literal lAttachment;
        protected global::System.Web.UI.WebControls.TextBox tbAttachment;
        protected global::System.Web.UI.WebControls.Button btnChangeAttachment;
        protected global::System.Web.UI.WebControls.FileUpload fuAttachment;
        protected global::System.Web.UI.WebControls.Button btnSaveAttachment;
        protected global::System.Web.UI.WebControls.Button btnCancelAttachment;
        protected global::System.Web.UI.WebControls.Panel pSelectNextUser;
        protected global::System.Web.UI.UpdatePanel upSelectNextUser;
        protected global::System.Web.UI.WebControls.DropDownList ddlNextUser;
        protected global::System.Web.UI.WebControls.Button btnSendNextOk;
        protected global::System.Web.UI.UpdateProgress prSelectNextUser;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton dummyOk;
        protected global::AjaxControlToolkit.ModalPopupExtender exSelectNextUser;
    }
}
