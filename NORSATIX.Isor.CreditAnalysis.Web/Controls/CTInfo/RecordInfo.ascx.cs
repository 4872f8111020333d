using System;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    /// <summary>
    /// Class represents ISOR common edit control containing fields for statements of creation and modification of a record.
    /// </summary>
    public partial class RecordInfo : System.Web.UI.UserControl
    {
        /// <summary>
        /// Localize all content.
        /// </summary>
        protected void LoadResources()
        {
            lblCreatedBy.Text = Localization.GetLocalizedString("CTI_CreatedBy");
            lblCreatedOn.Text = Localization.GetLocalizedString("CTI_CreatedOn");
            lblModifiedBy.Text = Localization.GetLocalizedString("CTI_ModifiedBy");
            lblModifiedOn.Text = Localization.GetLocalizedString("CTI_ModifiedOn");
            this.btnBack.Text = Localization.GetLocalizedString("Btn_Cancel");
        }

        /// <summary>
        /// Raises the Page_Load event
        /// </summary>
        /// <param name="sender">The object that is the source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Labels are localized only on the first request; on postbacks their text is expected
            // to come back from view state.
            if (!IsPostBack)
            {
                LoadResources();
            }

            // This lookup runs on every load, postbacks included, because the button's visibility
            // and client script are not kept from an earlier request.
            if (ParentDetailControl == null)
            {
                // With no enclosing detail control there is no popup to close, so the cancel
                // button would have nothing to do.
                btnBack.Visible = false;
            }
            else if (ParentDetailControl.PopupControl != null)
            {
                // The cancel button hides the popup in the browser by calling Hide on the popup's
                // client instance, without a round trip to the server.
                btnBack.OnClientClick = String.Format("{0}.Hide();", ParentDetailControl.PopupControl.ClientInstanceName);
            }
        }

        /// <summary>
        /// Fill the control with data.
        /// </summary>
        /// <param name="createdBy">Who created the record.</param>
        /// <param name="createdOn">When the record was created.</param>
        /// <param name="modifiedBy">Who modified the record.</param>
        /// <param name="modifiedOn">When the record was modified.</param>
        public void SetData(string createdBy, DateTime? createdOn, string modifiedBy, DateTime? modifiedOn)
        {
            // Null dates are passed through unchanged, so a record that was never modified shows
            // empty modification fields.
            tbCreatedBy.Text = createdBy;
            tbModifiedBy.Text = modifiedBy;
            tbCreatedOn.Value = createdOn;
            tbModifiedOn.Value = modifiedOn;
        }

        /// <summary>
        /// Gets control that wraps user control.
        /// </summary>
        protected CTInfoDetailBase ParentDetailControl
        {
            get
            {
                // This walks up the control tree on every access instead of caching the result; it
                // is null when this control is not nested inside a detail control.
                return this.FindFirstParentOfType<CTInfoDetailBase>();
            }
        }
    }
}
