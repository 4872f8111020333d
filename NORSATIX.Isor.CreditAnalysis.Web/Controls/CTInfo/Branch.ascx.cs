/*
 * Shows a document's Konkurence and Podnikani texts in read mode inside a CTInfoFrame master page,
 * and holds the base classes for such pages and for their detail user controls. On the first
 * request, CTInfoBase.OnLoad runs the virtual LoadResources before base.OnLoad raises Load, so
 * Branch has its labels and title set before Page_Load binds the record. Document and folder IDs
 * are parsed from the query string on each read. CTInfoDetailBase reloads resources on every load
 * and moves its lblTitle text into the nearest enclosing popup's header.
 */
using DevExpress.Web.ASPxEditors;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using System;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class Branch : CTInfoBase
    {
        /// <summary>
        /// Needs the master page to be a CTInfoFrame, because otherwise MasterFrame is null and
        /// SetTitle throws.
        /// </summary>
        public override void LoadResources()
        {
            lblKonkurence.Text = GetLocalizedString("Branch_lblKonkurence");
            lblPodnikani.Text = GetLocalizedString("Branch_lblPodnikani");

            SetTitle(GetLocalizedString("Branch_Title"));

            base.LoadResources();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request keeps postbacks from overwriting what the controls
            // already hold.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        protected void BindData()
        {
            // IdDocument is 0 when the query string has no IdDocument, and a null result takes the
            // else branch.
            var data = ZadostOdvetviBll.GetByIdDocument(IdDocument);
            if (data != null)
            {
                mbKonkurence.Text = data.Konkurence;
                mbPodnikani.Text = data.Podnikani;
                // Hands the created and modified user and time values to the master frame.
                MasterFrame.SetRI(data.CreatedBy, data.Created, data.ModifiedBy, data.Modified);
            }
            else
            {
                MasterFrame.SetRIVisible();
            }
            // This is read from the box text after the branch above, so an empty stored value
            // shows the image just as an unset box does.
            imgKonkurence.Visible = String.IsNullOrEmpty(mbKonkurence.Text);
            imgPodnikani.Visible = String.IsNullOrEmpty(mbPodnikani.Text);
        }
    }

    public class CTInfoBase : System.Web.UI.Page, NORSATIX.Isor.Web.UI.IChangeableModeControl
    {
        private cz.belletix.ISRCorporateBase.isrMimemexAnalysisFolder folder;

        public bool IsOnlyFXLimit
        {
            get
            {
                // Returns false until something stores the key in view state.
                object obj = ViewState["IsOnlyFXLimit"];
                if (obj != null)
                    return Convert.ToBoolean(ViewState["IsOnlyFXLimit"]);
                else
                    return false;
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // LoadResources runs before base.OnLoad so that Load handlers such as Page_Load in
            // derived pages already see localized texts. Postbacks skip it.
            if (!IsPostBack)
            {
                LoadResources();
            }
            base.OnLoad(e);
        }

        public virtual void LoadResources()
        {
        }

        public string GetLocalizedString(string key)
        {
            return Localization.GetCTILocalizedString(key);
        }

        #region IChangeableModeControl Members

        public NORSATIX.Isor.Web.UI.ControlMode Mode
        {
            get { return NORSATIX.Isor.Web.UI.ControlMode.Read; }
            set { }
        }

        #endregion IChangeableModeControl Members

        public CTInfoFrame MasterFrame
        {
            get
            {
                // Null when the page has no master or its master is not a CTInfoFrame.
                return Master as CTInfoFrame;
            }
        }

        protected void SetTitle(string title)
        {
            MasterFrame.SetTitle(title);
        }

        /// <summary>
        /// ID daného dokumentu(žádosti).
        /// </summary>
        public long IdDocument
        {
            get
            {
                // A missing key gives 0, non-numeric text makes Convert.ToInt64 throw
                // FormatException, and a value beyond the Int64 range throws OverflowException.
                if (this.Request.QueryString["IdDocument"] != null)
                    return Convert.ToInt64(this.Request.QueryString["IdDocument"]);
                else return 0;
            }
        }

        /// <summary>
        /// ID daného folderu(archivu).
        /// </summary>
        public long IdFolderX
        {
            get
            {
                if (this.Request.QueryString["IdFolder"] != null)
                    return Convert.ToInt64(this.Request.QueryString["IdFolder"]);
                else return 0;
            }
        }

        /// <summary>
        /// Instance isrMimemexAnalysisFolder.
        /// </summary>
        public cz.belletix.ISRCorporateBase.isrMimemexAnalysisFolder Folder
        {
            get
            {
                // The folder is built once per page instance and reused on later reads.
                if (folder == null)
                    LoadFolder();
                return folder;
            }
        }

        private void LoadFolder()
        {
            // Takes the two connections supplied by Db plus IdFolderX, so a missing IdFolder
            // passes 0.
            folder = new cz.belletix.ISRCorporateBase.isrMimemexAnalysisFolder(cz.belletix.isor.Frame.Db.GetConnectionDB(), cz.belletix.isor.Frame.Db.GetConnectionWF(), IdFolderX);
        }
    }

    public class CTInfoDetailBase : System.Web.UI.UserControl, NORSATIX.Isor.Web.UI.IChangeableModeControl
    {
        protected void SetTitle()
        {
            PopupControlExt parentPopupControl = this.FindFirstParentOfType<PopupControlExt>();
            if (parentPopupControl != null)
            {
                var title = FindControl("lblTitle") as System.Web.UI.WebControls.Label;
                if (title != null)
                {
                    // Headers are capped at 114 characters plus an ellipsis. For example, a
                    // 120-character title becomes its first 114 characters and "...", 117 in all.
                    // The label is then hidden so the title isn't shown twice.
                    parentPopupControl.HeaderText = title.Text.Length > 114 ? title.Text.Substring(0, 114) + "..." : title.Text;
                    title.Visible = false;
                }
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Unlike CTInfoBase, this loads resources on every request, postbacks included, before
            // Load handlers run.
            LoadResources();
            base.OnLoad(e);
        }

        public virtual void LoadResources()
        {
            // Overrides must call base to keep moving the title into the popup header.
            SetTitle();
        }

        public string GetLocalizedString(string key)
        {
            return Localization.GetCTILocalizedString(key);
        }

        #region IChangeableModeControl Members

        public NORSATIX.Isor.Web.UI.ControlMode Mode
        {
            get { return NORSATIX.Isor.Web.UI.ControlMode.Read; }
            set { }
        }

        #endregion IChangeableModeControl Members

        public CTInfoBase ParentFrame
        {
            get
            {
                return this.FindFirstParentOfType<CTInfoBase>();
            }
        }

        public PopupControlExt PopupControl
        {
            get
            {
                return this.FindFirstParentOfType<PopupControlExt>();
            }
        }
    }
}
