/*
 * Lists, adds and removes the document attachments of the folder whose id comes from the IdFolder
 * query-string value. Each request builds a new isrRcbAnalysisFolder through LoadFolder, so
 * LoadForm and both button handlers call it before they use Folder. LoadForm binds the folder's
 * analysis documents to the grid. ItemDataBound then decides for each row whether its checkboxes
 * can be used and whether a download link is shown. Adding and removing both need
 * Folder.OpenDocumentForEdit to succeed for the current user, and both finish by calling LoadForm
 * to rebind. CanModify comes from the nearest enclosing CA_Simple or CA_Standard.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using DBLib = cz.belletix.db.DBLib;
using isrRcbAnalysisFolder = cz.belletix.ISRCorporateBase.isrRcbAnalysisFolder;
using isrUtil = cz.belletix.ISRCorporateWeb.isrUtil;
using Util = cz.belletix.isor.Utils.Util;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    public class Attachments : CA_BaseControl
    {
        /// <summary>
        /// Lives only for the current request and stays null until LoadFolder runs.
        /// </summary>
        private isrRcbAnalysisFolder Folder;

        protected UpdatePanel upUpload;
        protected DataGrid DataGrid_AnalysisDocuments;
        protected FileUpload FileUpload_AnalysisDoc;
        protected IsorButton ImageButton_NewAnalysisDoc;
        protected IsorButton ImageButton_RemoveAnalysisDoc;


        protected void Page_Load(object sender, EventArgs e)
        {
            // Header texts and button captions are localized only on the first request. Columns 2
            // to 6 are addressed by index, so reordering the grid columns in the markup changes
            // which header gets which text.
            if (!IsPostBack)
            {
                DataGrid_AnalysisDocuments.Columns[2].HeaderText = GetLocalizedString("Attachments_USDoc_FileName");
                DataGrid_AnalysisDocuments.Columns[3].HeaderText = GetLocalizedString("Attachments_USDoc_FileSize");
                DataGrid_AnalysisDocuments.Columns[4].HeaderText = GetLocalizedString("Attachments_InsertBy");
                DataGrid_AnalysisDocuments.Columns[5].HeaderText = GetLocalizedString("Attachments_InsertAt");
                DataGrid_AnalysisDocuments.Columns[6].HeaderText = GetLocalizedString("Attachments_Final");
                ImageButton_NewAnalysisDoc.Text = GetLocalizedString("Btn_Add");
                ImageButton_RemoveAnalysisDoc.Text = GetLocalizedString("Btn_Remove");
            }
        }


        /// <summary>
        /// Loads Folder object
        /// </summary>
        private void LoadFolder()
        {
            // Opens the folder over both the main connection and the workflow connection. With no
            // IdFolder in the query string, the id passed is 0.
            Folder = new isrRcbAnalysisFolder(Db.GetConnectionDB(), Db.GetConnectionWF(), IdFolder);
        }


        public void LoadForm()
        {
            LoadFolder();

            // Replaces any earlier data source. DataBind raises ItemDataBound once for each row.
            DataGrid_AnalysisDocuments.DataSource = Folder.GetAnalysisDocuments();
            DataGrid_AnalysisDocuments.DataBind();
        }


        public long IdFolder
        {
            get
            {
                // A missing parameter gives 0. A value that is not a number makes Convert.ToInt64
                // throw FormatException.
                if (Request.QueryString["IdFolder"] != null)
                    return System.Convert.ToInt64(Request.QueryString["IdFolder"]);
                else return 0;
            }
        }


        protected void DataGrid_AnalysisDocuments_ItemDataBound(object aSender, DataGridItemEventArgs aArgs)
        {
            // Header, footer and other non-data rows are skipped because they have no DataItem to
            // read.
            if (aArgs.Item.ItemType == ListItemType.Item ||
                aArgs.Item.ItemType == ListItemType.AlternatingItem)
            {
                DBLib DB = Db.GetConnectionDB();
                DBLib DB_WF = Db.GetConnectionWF();
                HyperLink HyperLink_USDocFile = aArgs.Item.FindControl("HyperLink_USDocFile") as HyperLink;
                CheckBox CheckBox_Select = aArgs.Item.FindControl("CheckBox_Select") as CheckBox;
                // A row can be selected for removal only if it was created at the folder's current
                // active step and by the current user; the step ids are compared as strings.
                // Example: a row with IDSTEPCREATEDAT 12 and IDUSERCREATEDBY 5 is selectable for
                // user 5 while the active step is 12. It becomes read-only once the active step
                // moves to 13.
                CheckBox_Select.Enabled = (DataBinder.Eval(aArgs.Item.DataItem, "IDSTEPCREATEDAT").ToString().Equals(cz.belletix.ISRCorporateBase.isrFolder.GetFolderActiveStep(DB, DB_WF, System.Convert.ToInt64(IdFolder)).ToString()))
                    && (Convert.ToInt64(DataBinder.Eval(aArgs.Item.DataItem, "IDUSERCREATEDBY")) == UserIdentity.Current.IdUser);
                // The text "NOTHING" in FILENAME marks a row without a file, and such a row keeps
                // an empty link.
                if (DataBinder.Eval(aArgs.Item.DataItem, "FILENAME").ToString() != "NOTHING")
                {
                    HyperLink_USDocFile.Text = DataBinder.Eval(aArgs.Item.DataItem, "FILENAME").ToString();
                    HyperLink_USDocFile.Target = "_blank";
                    // The link opens in a new window and requests the row's IDUSDOC from the
                    // raw-document handler.
                    HyperLink_USDocFile.NavigateUrl = Util.AppPathWithSlash() + "app/Ess/GetRawDoc.ashx?IdAttachment=" + DataBinder.Eval(aArgs.Item.DataItem, "IDUSDOC").ToString();
                }

                CheckBox CheckBox_Include = aArgs.Item.FindControl("CheckBox_Include") as CheckBox;
                // The include checkbox carries the row's IDUSDOC as an attribute. It is checked
                // when FLAG equals "Y", and it can be edited only when CanModify allows.
                CheckBox_Include.Attributes.Add("IDUSDOC", DataBinder.Eval(aArgs.Item.DataItem, "IDUSDOC").ToString());
                CheckBox_Include.Checked = DataBinder.Eval(aArgs.Item.DataItem, "FLAG").ToString() == "Y";
                CheckBox_Include.Enabled = this.CanModify;
            }
        }

        protected void ImageButton_NewAnalysisDoc_Click(object aSender, CommandEventArgs aArgs)
        {
            LoadFolder();

            // The upload is tried only if the current user can open the analysis document for
            // edit; otherwise a localized alert is shown.
            if (Folder.OpenDocumentForEdit(Folder.IdAnalysisDoc, UserIdentity.Current.IdUser, UserIdentity.Current.ShortName))
            {
                DBLib DB = Db.GetConnectionDB();
                DBLib DB_WF = Db.GetConnectionWF();

                // With no file chosen, the handler returns without an alert and without rebinding.
                if (!FileUpload_AnalysisDoc.HasFile)
                {
                    return;
                }

                cz.belletix.ISRCorporateBase.isrUSDoc USDoc = new cz.belletix.ISRCorporateBase.isrUSDoc(DB);
                USDoc.IdDocument = Folder.IdAnalysisDoc;

                USDoc.Name = "AnalysisDocument";
                // The new attachment is stamped with the folder's active step. ItemDataBound later
                // compares this value to decide whether the row's select checkbox is enabled.
                USDoc.IdDStepCreatedAt = cz.belletix.ISRCorporateBase.isrFolder.GetFolderActiveStep(DB, DB_WF, System.Convert.ToInt64(IdFolder));

                string sStoragePath = string.Empty;
                // GetUSDocStoragePath fills the path through ref. A true result means the path is
                // virtual, so it is mapped to a physical path.
                bool bUsePath = isrUtil.GetUSDocStoragePath(ref sStoragePath);
                if (bUsePath)
                    sStoragePath = MapPath(sStoragePath);
                // Makes sure the path ends with a separator before it goes to Save. For example,
                // "D:\store" becomes "D:\store\", while "D:\store\" and "/store/" stay as they
                // are.
                if (sStoragePath[sStoragePath.Length - 1] != '/' &&
                    sStoragePath[sStoragePath.Length - 1] != '\\')
                    sStoragePath += @"\";
                HttpPostedFile PickedFile = FileUpload_AnalysisDoc.PostedFile;
                long RetVal = USDoc.Save(PickedFile, sStoragePath, UserIdentity.Current.ShortName, UserIdentity.Current.IdUser);
                // Rebinds the grid so the new row appears.
                LoadForm();
            }
            else
                Alert(BaseControl.GetString("ErrorMsg_DocumentCanNotBeOpen"));
        }
        protected void ImageButton_RemoveUSDoc_Click(object aSender, CommandEventArgs aArgs)
        {
            LoadFolder();
            DBLib DB = Db.GetConnectionDB();
            DataGrid DataGrid_List = null;
            DataGrid_List = DataGrid_AnalysisDocuments;
            long IdDocument = Folder.IdAnalysisDoc;

            // Removal needs the same edit lock as the upload. The CommandArgument must be
            // "Backpaper", "Question" or "Analysis"; any other value ends the handler without a
            // message.
            if (Folder.OpenDocumentForEdit(IdDocument, UserIdentity.Current.IdUser, UserIdentity.Current.ShortName))
            {
                switch (aArgs.CommandArgument.ToString())
                {
                    case "Backpaper": IdDocument = Folder.IdBackpapersDoc; break;
                    case "Question": IdDocument = Folder.IdQuestionsDoc; break;
                    case "Analysis": IdDocument = Folder.IdAnalysisDoc; break;
                    default: return;
                }

                if (DataGrid_List.Items.Count == 0)
                {
                    Alert(BaseControl.GetString("ErrorMsg_CannotRemove"));
                    return;
                }

                CheckBox CheckBox_Select;
                bool RemoveAny = false;
                // Every checked row is removed using the text of its second cell. The alert below
                // fires only when no row was checked, and in that case nothing has been removed.
                foreach (DataGridItem DG_Item in DataGrid_List.Items)
                {
                    CheckBox_Select = DG_Item.FindControl("CheckBox_Select") as CheckBox;
                    if (CheckBox_Select.Checked)
                    {
                        RemoveAny = true;
                        cz.belletix.ISRCorporateBase.isrUSDoc.RemoveUSDoc(DB, DG_Item.Cells[1].Text, UserIdentity.Current.ShortName);
                    }
                }
                if (!RemoveAny)
                {
                    Alert(BaseControl.GetString("ErrorMsg_FileToRemoveNotSelected"));
                    return;
                }

                // The grid is rebound only when at least one row was removed.
                LoadForm();
            }
            else
                Alert(BaseControl.GetString("ErrorMsg_DocumentCanNotBeOpen"));

        }

        #region ICACanModify Members

        public bool CanModify
        {
            get
            {
                // A CA_Simple ancestor takes priority over a CA_Standard one. With neither
                // present, the control is read-only.
                CA_Simple sim = this.FindFirstParentOfType<CA_Simple>();
                if (sim != null)
                {
                    return sim.CanModify;
                }
                else
                {
                    CA_Standard std = this.FindFirstParentOfType<CA_Standard>();
                    if (std != null)
                    {
                        return std.CanModify;
                    }
                    else return false;
                }
            }
        }
        #endregion

    }
}
