/*
 * Shows one bank custody envelope record (TrezorItem) and drives it through its workflow steps;
 * which fields and buttons appear depends on the item's state step and on who the current user is.
 * The record id comes from the URL "Id" parameter. Without it the control works on a new record
 * for the security card named by "IdZajisteni". Item and Zaj are loaded lazily and cached in
 * fields for the current request, while edit mode is kept in ViewState across postbacks. Bind lays
 * out the whole form, and each button handler calls a TrezorItem workflow method. It then rebinds,
 * redirects to reload the control with the record id, or shows an alert.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Core.DMS.Services;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Trezor_Item : global::NORSATIX.Isor.Web.UI.Controls.IsorAppUserControl
    {
        /// <summary>
        /// User-facing alert texts. errorMsg covers a failed attachment save, errorMsgPdf a file
        /// name not ending in .pdf, and errorMsgSend is shared by send next, send back and
        /// complete.
        /// </summary>
        protected const string errorMsg = "Během provádění operace došlo k neočekávané chybě. Podrobnosti o chybě byly zaznamenány v aplikačním logu.";
        protected const string errorMsgPdf = "Přiložený soubor musí být ve formátu PDF.";
        protected const string errorMsgContinue = "Nepodařilo se založit dokument v DMS, akci opakujte později.";
        protected const string errorMsgDelete = "Nepodařilo se zneplatnit dokument v DMS, akci opakujte později.";
        protected const string errorMsgSend = "Nepodařilo se aktualizovat dokument v DMS, akci opakujte později.";

        #region Override Methods

        /// <summary>
        /// Returns no return parameters; leaving the control is handled explicitly by
        /// btnBack_Click.
        /// </summary>
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            return null;
        }

        #endregion

        #region Properties

        public override string Subsystem { get { return "KartaZajisteni"; } }

        /// <summary>
        /// Read from the URL on every access and not cached. A missing value is what makes the
        /// control treat the record as new.
        /// </summary>
        protected Int64? Id { get { return Util.GetUrlLongParameter("Id"); } }
        protected Int64? IdZajisteni { get { return Util.GetUrlLongParameter("IdZajisteni"); } }

        /// <summary>
        /// Every member that touches Item must check this first, because Item is null for a new
        /// record.
        /// </summary>
        protected bool IsNew { get { return !Id.HasValue; } }
        /// <summary>
        /// Kept in ViewState so edit mode survives postbacks. The first read stores and returns
        /// false when nothing has been set yet.
        /// </summary>
        protected bool IsEditable
        {
            get
            {
                if (ViewState["IsEditable"] == null)
                    ViewState["IsEditable"] = false;
                return (bool)ViewState["IsEditable"];
            }
            set { ViewState["IsEditable"] = value; }
        }

        /// <summary>
        /// Loads the record by Id on first use and reuses it for the rest of the request. A new
        /// record returns null rather than querying.
        /// </summary>
        protected TrezorItem Item
        {
            get
            {
                if (IsNew)
                    return null;
                if (item == null)
                    item = new TrezorItem(Db.GetConnectionDB(), KZ_ZakladniEntita.DbLibWrapperKZ, CodeLanguage, Id.Value);
                return item;
            }
        }
        private TrezorItem item;
        /// <summary>
        /// A new record reports TrezorItemState.Started without touching the database; Bind
        /// switches on the Step of this value.
        /// </summary>
        protected TrezorItemState ItemState
        {
            get
            {
                if (IsNew)
                    return TrezorItemState.Started;
                return Item.State;
            }
        }

        /// <summary>
        /// The owning security card. A new record takes its id from the URL, so IdZajisteni must be
        /// present then, or .Value throws. A saved record uses its stored ZajisteniID instead. The
        /// result is cached in zaj.
        /// </summary>
        protected Zajisteni Zaj
        {
            get
            {
                if (zaj == null)
                {
                    if (IsNew)
                        zaj = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), IdZajisteni.Value, CodeLanguage);
                    else
                        zaj = ObjectFactory.GetZajisteni(Db.GetConnectionDB(), Item.ZajisteniID, CodeLanguage);

                }
                return zaj;
            }
        }
        private Zajisteni zaj;

        #endregion

        #region Events Handlers

        /// <summary>
        /// Only the first load sets edit mode (on for a new record) and binds. On postbacks the
        /// controls keep their posted state, and handlers rebind themselves where needed.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                IsEditable = IsNew;
                Bind();
            }
        }

        /// <summary>
        /// Rebuilds the labels and the layout for the current state step. Every branch sets the
        /// visibility of each workflow button, so a rebind after any action fully replaces the
        /// previous layout.
        /// </summary>
        protected void Bind()
        {
            lTitle.Text = "Obálka bankovní úschovy";
            lIDKZ.Text = "IDKZ";
            lPartner.Text = "Partner";
            lSegment.Text = "Segment";
            lDocCode.Text = "Kód dokladu";
            lDescr.Text = "Popis";
            lAuthor.Text = "Založil obálku";
            lApprove.Text = "Zkontroloval obálku";
            lState.Text = "Stav odeslaného dokumentu";
            lAttachment.Text = "Příloha";

            // Step 0 is the entry form, step 1 is a saved record before it goes to DMS, step 2
            // waits for the author to send it on, step 3 waits for the approver, and steps 4 to 7
            // are read-only.
            switch (ItemState.Step)
            {
                // Reads nothing from Item, which is null for a new record. The IDKZ comes from the
                // card, and partner and segment are offered as drop-downs; only Save and Back are
                // shown.
                case 0:
                    tbIDKZ.Text = Zaj.IDKZString;
                    tbPartner.Visible = tbSegment.Visible = false;
                    ddlPartner.Visible = ddlSegment.Visible = true;
                    ddlPartner.DataSource = Zaj.Poskytovatele;
                    ddlPartner.DataBind();
                    ddlSegment.DataSource = TrezorItem.GetSegmentList();
                    ddlSegment.DataBind();
                    lDocCode.Visible = tbDocCode.Visible = false;
                    tbDescr.ReadOnly = false;
                    tbDescr.CssClass = "editablefield";
                    lAuthor.Visible = tbAuthor.Visible = false;
                    lApprove.Visible = tbApprove.Visible = false;
                    pState.Visible = pAttachment.Visible = false;
                    btnSave.Visible = true;
                    btnChange.Visible = false;
                    btnContinue.Visible = false;
                    btnDelete.Visible = false;
                    btnSendNext.Visible = false;
                    btnSendBack.Visible = false;
                    btnComplete.Visible = false;
                    btnBack.Visible = true;
                    break;
                // Edit mode switches between drop-downs preselected with the stored values and
                // read-only text boxes. Only the author gets Save while editing, and only the
                // author gets Change and Continue while viewing.
                case 1:
                    tbIDKZ.Text = Item.IDKZ;
                    tbPartner.Visible = tbSegment.Visible = !IsEditable;
                    ddlPartner.Visible = ddlSegment.Visible = IsEditable;
                    if (IsEditable)
                    {
                        ddlPartner.DataSource = Zaj.Poskytovatele;
                        ddlPartner.DataBind();
                        // Preselects by value, so the partner list's values must be partner ids in
                        // the same string form as PartnerID.ToString().
                        Util.SelectItemByValue(ddlPartner.Items, Item.PartnerID.ToString());
                        ddlSegment.DataSource = TrezorItem.GetSegmentList();
                        ddlSegment.DataBind();
                        Util.SelectItemByValue(ddlSegment.Items, Item.Segment);
                    }
                    else
                    {
                        tbPartner.Text = Item.Partner;
                        tbSegment.Text = Item.Segment;
                    }
                    lDocCode.Visible = tbDocCode.Visible = false;
                    tbDescr.ReadOnly = !IsEditable;
                    tbDescr.CssClass = IsEditable ? "editablefield" : "readonlyfield";
                    tbDescr.Text = Item.Popis;
                    lAuthor.Visible = tbAuthor.Visible = false;
                    lApprove.Visible = tbApprove.Visible = false;
                    pState.Visible = pAttachment.Visible = false;
                    btnSave.Visible = IsEditable && CurrentIdUser == Item.AuthorUserID;
                    btnChange.Visible = !IsEditable && CurrentIdUser == Item.AuthorUserID;
                    btnContinue.Visible = !IsEditable && CurrentIdUser == Item.AuthorUserID;
                    btnDelete.Visible = false;
                    btnSendNext.Visible = false;
                    btnSendBack.Visible = false;
                    btnComplete.Visible = false;
                    btnBack.Visible = true;
                    break;
                // The record now has a DMS document code and a state grid. The author may replace
                // the attachment and send it on, and the author or an administrator may delete it.
                case 2:
                    tbIDKZ.Text = Item.IDKZ;
                    tbPartner.Visible = tbSegment.Visible = true;
                    ddlPartner.Visible = ddlSegment.Visible = false;
                    tbPartner.Text = Item.Partner;
                    tbSegment.Text = Item.Segment;
                    lDocCode.Visible = tbDocCode.Visible = true;
                    tbDocCode.Text = Item.KodDokladuDMS;
                    tbDescr.ReadOnly = true;
                    tbDescr.CssClass = "readonlyfield";
                    tbDescr.Text = Item.Popis;
                    lAuthor.Visible = tbAuthor.Visible = true;
                    tbAuthor.Text = Item.AuthorDisplay;
                    lApprove.Visible = tbApprove.Visible = false;
                    pState.Visible = pAttachment.Visible = true;
                    dgState.DataSource = Item.DMS_GetList();
                    dgState.DataBind();
                    tbAttachment.Text = Item.Attachment;
                    btnChangeAttachment.Visible = CurrentIdUser == Item.AuthorUserID;
                    btnSave.Visible = false;
                    btnChange.Visible = false;
                    btnContinue.Visible = false;
                    btnDelete.Visible = CurrentIdUser == Item.AuthorUserID || UzivatelBll.IsAdministrator(CurrentIdUser);
                    btnSendNext.Visible = CurrentIdUser == Item.AuthorUserID;
                    btnSendBack.Visible = false;
                    btnComplete.Visible = false;
                    btnBack.Visible = true;
                    break;
                // Only the recorded approver sees Send back and Complete. The null check keeps
                // both hidden when no approver is stored.
                case 3:
                    tbIDKZ.Text = Item.IDKZ;
                    tbPartner.Visible = tbSegment.Visible = true;
                    ddlPartner.Visible = ddlSegment.Visible = false;
                    tbPartner.Text = Item.Partner;
                    tbSegment.Text = Item.Segment;
                    lDocCode.Visible = tbDocCode.Visible = true;
                    tbDocCode.Text = Item.KodDokladuDMS;
                    tbDescr.ReadOnly = true;
                    tbDescr.CssClass = "readonlyfield";
                    tbDescr.Text = Item.Popis;
                    lAuthor.Visible = tbAuthor.Visible = true;
                    tbAuthor.Text = Item.AuthorDisplay;
                    lApprove.Visible = tbApprove.Visible = false;
                    pState.Visible = pAttachment.Visible = true;
                    dgState.DataSource = Item.DMS_GetList();
                    dgState.DataBind();
                    tbAttachment.Text = Item.Attachment;
                    btnChangeAttachment.Visible = false;
                    btnSave.Visible = false;
                    btnChange.Visible = false;
                    btnContinue.Visible = false;
                    btnDelete.Visible = false;
                    btnSendNext.Visible = false;
                    btnSendBack.Visible = CurrentIdUser == Item.ApproverUserID && Item.ApproverUserID != null;
                    btnComplete.Visible = CurrentIdUser == Item.ApproverUserID && Item.ApproverUserID != null;
                    btnBack.Visible = true;
                    break;
                // All four steps share one fully read-only layout that also names the approver;
                // only Back remains.
                case 4:
                case 5:
                case 6:
                case 7:
                    tbIDKZ.Text = Item.IDKZ;
                    tbPartner.Visible = tbSegment.Visible = true;
                    ddlPartner.Visible = ddlSegment.Visible = false;
                    tbPartner.Text = Item.Partner;
                    tbSegment.Text = Item.Segment;
                    lDocCode.Visible = tbDocCode.Visible = true;
                    tbDocCode.Text = Item.KodDokladuDMS;
                    tbDescr.ReadOnly = true;
                    tbDescr.CssClass = "readonlyfield";
                    tbDescr.Text = Item.Popis;
                    lAuthor.Visible = tbAuthor.Visible = true;
                    tbAuthor.Text = Item.AuthorDisplay;
                    lApprove.Visible = tbApprove.Visible = true;
                    tbApprove.Text = Item.ApproverDisplay;
                    pState.Visible = pAttachment.Visible = true;
                    dgState.DataSource = Item.DMS_GetList();
                    dgState.DataBind();
                    tbAttachment.Text = Item.Attachment;
                    btnChangeAttachment.Visible = false;
                    btnSave.Visible = false;
                    btnChange.Visible = false;
                    btnContinue.Visible = false;
                    btnDelete.Visible = false;
                    btnSendNext.Visible = false;
                    btnSendBack.Visible = false;
                    btnComplete.Visible = false;
                    btnBack.Visible = true;
                    break;
                // Any other step leaves the field and button state from the previous render as it
                // was; only the labels above are refreshed.
                default:
                    break;
            }
        }

        /// <summary>
        /// Headers are set by column index, so the grid markup must define at least five columns in
        /// this order.
        /// </summary>
        protected void dgState_Init(object sender, EventArgs e)
        {
            dgState.Columns[0].HeaderText = "Část dokumentu";
            dgState.Columns[1].HeaderText = "Autor";
            dgState.Columns[2].HeaderText = "Stav dokumentu";
            dgState.Columns[3].HeaderText = "Datum vytvoření";
            dgState.Columns[4].HeaderText = "Odkaz";
        }

        /// <summary>
        /// Header and footer rows are skipped. Each data row's item must be a DmsDocumentInfo from
        /// DMS_GetList, and the template must contain controls with these ids, since the as-casts
        /// yield null otherwise.
        /// </summary>
        protected void dgState_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Literal lDocumentName = e.Item.FindControl("dglDocumentName") as Literal;
                Literal lAuthor = e.Item.FindControl("dglAuthor") as Literal;
                Literal lDocumentState = e.Item.FindControl("dglDocumentState") as Literal;
                Literal lCreationDate = e.Item.FindControl("dglCreationDate") as Literal;
                HyperLink hlPDF = e.Item.FindControl("hlPDF") as HyperLink;

                DmsDocumentInfo info = (DmsDocumentInfo)e.Item.DataItem;
                lDocumentName.Text = info.DocumentName;
                lAuthor.Text = info.Author;
                lDocumentState.Text = TrezorItem.GetDMSstate(info.DocumentState);
                lCreationDate.Text = Format.DateToStringShortSafe(info.CreationDate);
                hlPDF.Target = "_blank";
                // The app setting DMS_DocumentVersion_Url must exist and act as a format string:
                // {0} receives the document id and {1} the version id of this row.
                hlPDF.NavigateUrl = String.Format(ConfigurationManager.AppSettings["DMS_DocumentVersion_Url"], info.DocumentId, info.VersionId);
                hlPDF.Text = "PDF";
            }
        }

        /// <summary>
        /// A new record gets its card id, the IDKZ shown in the form and the current user as
        /// author. Both paths then copy partner, segment and description from the form and save.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            TrezorItem item = Item;
            if (IsNew)
            {
                item = new TrezorItem(Db.GetConnectionDB(), KZ_ZakladniEntita.DbLibWrapperKZ, CodeLanguage);
                item.ZajisteniID = IdZajisteni.Value;
                item.IDKZ = tbIDKZ.Text;
                item.AuthorUserID = CurrentIdUser;
            }
            // Takes the partner id from the drop-down's selected value and the partner name from
            // its text, so both stay consistent with the list bound in Bind.
            item.PartnerID = Convert.ToInt64(ddlPartner.SelectedValue);
            item.Partner = ddlPartner.SelectedItem.Text;
            item.Segment = ddlSegment.SelectedValue;
            item.Popis = tbDescr.Text;
            item.Save(CurrentUserName);
            // After the first save the control is reloaded with the new IdTrezorItem in the URL,
            // so the next request treats the record as existing. A saved existing record just
            // leaves edit mode and rebinds.
            if (IsNew)
            {
                AppUrlParameters urlParameters = mMainFrame.GetParams();
                urlParameters.PgUrl = "KartaZajisteni/KZ_Trezor_Item.ascx";
                urlParameters.AddParameter("Id", item.IdTrezorItem.ToString());
                // Passing false does not end the response; the rest of the page lifecycle still
                // runs before the browser follows the redirect.
                Response.Redirect(MainFrame.PgUrl + '?' + urlParameters.GetUrlParamString(), false);
            }
            else
            {
                IsEditable = false;
                Bind();
            }
        }

        /// <summary>
        /// In edit mode the first press only drops unsaved input by rebinding from the stored
        /// record. A new record starts in edit mode, so there the first press rebinds the entry
        /// form and a second press leaves. Leaving opens the card's tab page on tab "Rcb".
        /// </summary>
        protected void btnBack_Click(object sender, EventArgs e)
        {
            if (IsEditable)
            {
                IsEditable = false;
                Bind();
                return;
            }
            AppUrlParameters urlParameters = mMainFrame.GetParams();
            urlParameters.PgUrl = "KartaZajisteni/KZ_Zalozky.ascx";
            urlParameters.IdTab = "Rcb";
            urlParameters.AddParameter("IdZajisteni", IsNew ? IdZajisteni.Value.ToString() : Item.ZajisteniID.ToString());
            Response.Redirect(MainFrame.PgUrl + '?' + urlParameters.GetUrlParamString(), false);
        }

        /// <summary>
        /// Only has a visible effect in step 1, where Bind swaps the text boxes for drop-downs.
        /// </summary>
        protected void btnChange_Click(object sender, EventArgs e)
        {
            IsEditable = true;
            Bind();
        }

        /// <summary>
        /// Passes the current identity and the card to the workflow. On success the rebind reads
        /// the record's state again to show the next step.
        /// </summary>
        protected void btnContinue_Click(object sender, EventArgs e)
        {
            if (Item.Continue(UserIdentity.Current, Zaj))
                Bind();
            else
                Alert(errorMsgContinue);
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            if (Item.Cancel(CurrentUserName))
                Bind();
            else
                Alert(errorMsgDelete);
        }

        /// <summary>
        /// Sending requires an attachment first. This only fills the list of users the current user
        /// may send to and opens the modal popup; the send itself happens in btnSendNextOk_Click.
        /// </summary>
        protected void btnSendNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Item.Attachment))
            {
                Alert("Nejprve vložte přílohu.");
                return;
            }
            ddlNextUser.DataSource = TrezorItem.GetNextUsers(CurrentIdUser);
            ddlNextUser.DataBind();
            exSelectNextUser.Show();
        }

        /// <summary>
        /// The item field used in the redirect is already set, because the Item getter ran in the
        /// condition just before. The reload shows the record in its new step.
        /// </summary>
        protected void btnSendNextOk_Click(object sender, EventArgs e)
        {
            exSelectNextUser.Hide();
            if (Item.SendNext(Convert.ToInt64(ddlNextUser.SelectedValue), CurrentUserName))
            {
                AppUrlParameters urlParameters = mMainFrame.GetParams();
                urlParameters.PgUrl = "KartaZajisteni/KZ_Trezor_Item.ascx";
                urlParameters.AddParameter("Id", this.item.IdTrezorItem.ToString());
                Response.Redirect(MainFrame.PgUrl + '?' + urlParameters.GetUrlParamString(), false);
            }
            else
                Alert(errorMsgSend);
        }

        protected void btnSendBack_Click(object sender, EventArgs e)
        {
            if (Item.SendBack(CurrentUserName))
                Bind();
            else
                Alert(errorMsgSend);
        }

        protected void btnComplete_Click(object sender, EventArgs e)
        {
            if (Item.Complete(CurrentUserName))
            {
                Bind();
                Alert("Obálka bankovní úschovy byla dokončena.");
            }
            else
                Alert(errorMsgSend);
        }

        /// <summary>
        /// Switches the attachment area into upload mode and hides Delete, Send next and Back, so
        /// no other workflow action can run while a file is being chosen.
        /// </summary>
        protected void btnChangeAttachment_Click(object sender, EventArgs e)
        {
            tbAttachment.Visible = false;
            btnChangeAttachment.Visible = false;
            btnDelete.Visible = btnSendNext.Visible = btnBack.Visible = false;
            fuAttachment.Visible = btnSaveAttachment.Visible = btnCancelAttachment.Visible = true;
        }

        /// <summary>
        /// The check looks only at the file name's extension, case-insensitively. On success the
        /// new name is shown and the normal view is restored through the cancel handler.
        /// </summary>
        protected void btnSaveAttachment_Click(object sender, EventArgs e)
        {
            if (!fuAttachment.PostedFile.FileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
            {
                Alert(errorMsgPdf);
                return;
            }
            if (Item.SaveAttachment(fuAttachment.PostedFile, fuAttachment.FileName, CurrentUserName))
            {
                tbAttachment.Text = Item.Attachment;
                btnCancelAttachment_Click(null, null);
            }
            else
                Alert(errorMsg);
        }

        /// <summary>
        /// These visibility rules repeat the step 2 rules in Bind and must be kept in line with
        /// them.
        /// </summary>
        protected void btnCancelAttachment_Click(object sender, EventArgs e)
        {
            tbAttachment.Visible = true;
            btnChangeAttachment.Visible = true;
            btnDelete.Visible = CurrentIdUser == Item.AuthorUserID || UzivatelBll.IsAdministrator(CurrentIdUser);
            btnSendNext.Visible = CurrentIdUser == Item.AuthorUserID;
            btnBack.Visible = true;
            fuAttachment.Visible = btnSaveAttachment.Visible = btnCancelAttachment.Visible = false;
        }

        #endregion
    }
}
