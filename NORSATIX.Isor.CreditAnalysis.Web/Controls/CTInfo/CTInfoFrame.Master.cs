/*
 * Master page frame for the CT info screens, holding the title label, the main content area and a
 * record-info control. Content pages call SetTitle to label the page and SetRI or SetRIVisible to
 * show the record-info control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public class CTInfoFrame : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected ScriptManager sm;
        protected UpdatePanel up;
        protected global::NORSATIX.Isor.Web.UI.Controls.Styles cssCaCtInfo;
        protected Label lblTitle;
        protected ContentPlaceHolder cphMain;
        protected RecordInfo ucRCI;

        protected void LoadResources()
        {
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            LoadResources();
        }
        public void SetTitle(string title)
        {
            lblTitle.Text = title;
            // The same text also becomes the browser page title.
            this.Page.Title = title;
        }
        /// <summary>
        /// Nastav RecordInfo a zobraz
        /// </summary>
        public void SetRI(string createdBy, DateTime? createdOn, string modifiedBy, DateTime? modifiedOn)
        {
            ucRCI.SetData(createdBy, createdOn, modifiedBy, modifiedOn);
            // The control is shown only after SetData has filled it.
            ucRCI.Visible = true;
        }
        public void SetRIVisible()
        {
            // Shows the control without passing new data.
            ucRCI.Visible = true;
        }
    }
}
