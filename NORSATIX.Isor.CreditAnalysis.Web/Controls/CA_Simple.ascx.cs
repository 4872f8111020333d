/*
 * Hosts a simple credit analysis as five tabs: characteristics, cut-off, red flags, summary and
 * attachments, each a child control inside its own panel. Switching tabs first saves the visible
 * child (only in edit mode), then shows the new panel, loads its child and refreshes the buttons.
 * The default/edit mode is not stored here. Mode reads and writes the nearest UserControl ancestor
 * that implements IChangeableModeControl, and it reports default when CanModify is false. Modify,
 * Save and Cancel move between the modes through ProcessChange, ProcessSave and ProcessBack, and
 * Print redirects to the export handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
	public class CA_Simple : CA_BaseControl, ICAControl
    {
        #region Log4Net
        /// <summary>
        /// Logger named after this class through reflection; used to record save failures.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        protected Styles cssCa;
        protected HtmlGenericControl tabCharacteristic;
        protected LinkButtonIsor lbCharacteristic;
        protected HtmlGenericControl tabCuttOff;
        protected LinkButtonIsor lbCuttOff;
        protected HtmlGenericControl tabRedFlags;
        protected LinkButtonIsor lbRedFlags;
        protected HtmlGenericControl tabSummary;
        protected LinkButtonIsor lbSummary;
        protected HtmlGenericControl tabAttachments;
        protected LinkButtonIsor lbAttachments;
        protected Panel panCharacteristic;
        protected Simple.Characteristics ucCharacteristic;
        protected Panel panCuttOff;
        protected Simple.CuttOff ucCuttOff;
        protected Panel panRedFlags;
        protected Simple.RedFlags ucRedFlags;
        protected Panel panSummary;
        protected Simple.Summary ucSummary;
        protected Panel panAttachments;
        protected Attachments ucAttachments;
        protected Panel panButtons;
        protected IsorButton btnPrint;
        protected IsorButton btnModify;
        protected IsorButton btnSave;
        protected IsorButton btnCancel;

        public void LoadResources()
        {
            lbCuttOff.Text = GetLocalizedString("Simple_lbCuttOff");
            lbCharacteristic.Text = GetLocalizedString("Simple_lbCharacteristic");
            lbRedFlags.Text = GetLocalizedString("Simple_lbRedFlags");
            lbSummary.Text = GetLocalizedString("Simple_lbSummary");
            lbAttachments.Text = GetLocalizedString("Common_lbAttachments"); 
            btnPrint.Text = GetLocalizedString("Btn_Print");
        }

        public void FirstShow()
        {
            FirstShow(true);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Captions and the code language are set only on the first request.
            if (!IsPostBack)
            {
                LoadResources();
                this.SetCodeLanguage(CodeLanguage);
            }
            // Registered on every request because a registration lasts for one request only. It
            // makes Print a full postback, so its redirect to the export handler works from inside
            // an UpdatePanel.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnPrint);
        }

        public void FirstShow(bool canModify)
        {
            FirstShow(canModify, false);
        }

        public void FirstShow(bool canModify, bool edit)
        {
            //Načte se první stránka jednoduché CA
            CanModify = canModify;
            // Saves whichever tab was showing before the first tab is forced. In default mode this
            // does nothing.
            SaveCurrentForm();
            SelectTab(tabCharacteristic);
            ucCharacteristic.LoadForm();
            LoadSimpleForm();

            // Without edit, the buttons follow the parent's current mode. With edit, the control
            // switches itself to edit mode through ProcessChange.
            if (!edit)
            {
                if (Mode == ControlMode.Default) SetDefaultButtons();
                else SetEditButtons();
            }
            else
            {
                ProcessChange();
            }

        }

        protected void lbCharacteristic_Click(object sender, EventArgs e)
        {
            // Every tab handler keeps the same order: save the visible child while its panel is
            // still visible, switch panels, then load the new child. SaveCurrentForm picks its
            // child by panel visibility, so switching first would save the wrong child.
            SaveCurrentForm();
            SelectTab(tabCharacteristic);
            ucCharacteristic.LoadForm();
            LoadSimpleForm();
        }

        protected void lbCuttOff_Click(object sender, EventArgs e)
        {
            SaveCurrentForm();
            SelectTab(tabCuttOff);
            ucCuttOff.LoadForm();
            LoadSimpleForm();
        }

        protected void lbRedFlags_Click(object sender, EventArgs e)
        {
            SaveCurrentForm();
            SelectTab(tabRedFlags);
            ucRedFlags.LoadForm();
            LoadSimpleForm();
        }

        protected void lbSummary_Click(object sender, EventArgs e)
        {
            SaveCurrentForm();
            SelectTab(tabSummary);
            ucSummary.LoadForm();
            LoadSimpleForm();
        }

        protected void lbAttachments_Click(object sender, EventArgs e)
        {
            SaveCurrentForm();
            SelectTab(tabAttachments);
            // SaveCurrentForm has no branch for the attachments panel, so leaving this tab saves
            // nothing.
            ucAttachments.LoadForm();
            LoadSimpleForm();
        }



        public void SelectTab(HtmlGenericControl tab)
        {
            // The first tab uses the wide ca-tab classes and the others use the short ones.
            // Passing a control that is none of the five tabs leaves every tab unselected and
            // every panel hidden.
            tabCharacteristic.Attributes["class"] = "ca-tab" + (tab == tabCharacteristic ? " ca-tab-selected" : "");
            tabCuttOff.Attributes["class"] = "ca-tab-short" + (tab == tabCuttOff ? " ca-tab-short-selected" : "");
            tabRedFlags.Attributes["class"] = "ca-tab-short" + (tab == tabRedFlags ? " ca-tab-short-selected" : "");
            tabSummary.Attributes["class"] = "ca-tab-short" + (tab == tabSummary ? " ca-tab-short-selected" : "");
            tabAttachments.Attributes["class"] = "ca-tab-short" + (tab == tabAttachments? " ca-tab-short-selected" : "");

            panCharacteristic.Visible = tab == tabCharacteristic;
            panCuttOff.Visible = tab == tabCuttOff;
            panRedFlags.Visible = tab == tabRedFlags;
            panSummary.Visible = tab == tabSummary;
            panAttachments.Visible = tab == tabAttachments;
        }

        #region Tlačítka

        protected void btnModify_Click(object sender, EventArgs e)
        {
            ProcessChange();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // If ProcessSave throws, ProcessBack is skipped, so the control stays in edit mode
                // after the error alert.
                ProcessSave();
                ProcessBack();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Shows the user a fixed error message, while the exception details go to the log.
                MainFrame.AsyncAlert("Při ukládání došlo k neočekávané chybě. Podrobnosti byly zaznamenány v logu webového serveru.");
            }
        }

        public long IdFolder
        {
            get
            {
                // A missing parameter gives 0. A value that is not a number makes Convert.ToInt64
                // throw.
                if (Request.QueryString["IdFolder"] != null)
                    return System.Convert.ToInt64(Request.QueryString["IdFolder"]);
                else return 0;
            }
        }

        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // Passing false to Redirect lets the request finish instead of ending the response at
            // once.
            Response.Redirect(String.Format(@"{0}app/CreditAnalysis/Export.ashx?IdFolder={1}", Util.AppPathWithSlash(), IdFolder), false);
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ProcessBack();
        }

        #endregion


        /// <summary>
        /// Picks the child to reload by panel visibility, checking the panels in a fixed order.
        /// When the attachments tab is visible, no branch matches and nothing is reloaded.
        /// </summary>
        public void ReloadCurrentForm()
        {
            //Zjistí, která stránka se právě zobrazuje
            if (panCuttOff.Visible)
            {
                ucCuttOff.LoadForm();
            }
            else if (panCharacteristic.Visible)
            {
                ucCharacteristic.LoadForm();
            }
            else if (panRedFlags.Visible)
            {
                ucRedFlags.LoadForm();
            }
            else if (panSummary.Visible)
            {
                ucSummary.LoadForm();
            }
        }



        public void SetDefaultButtons()
        {
            // Modify is offered only when editing is allowed at all, and Save and Cancel are
            // hidden.
            btnModify.Visible = CanModify;
            btnCancel.Visible = btnSave.Visible = false;
        }

        public void SetEditButtons()
        {
            btnModify.Visible = false;
            btnCancel.Visible = btnSave.Visible = true;
        }

        public void LoadSimpleForm()
        {
            // In edit mode the buttons are left as ProcessChange set them.
            if (Mode == ControlMode.Default)
            {
                SetDefaultButtons();
            }
        }

        public void SaveCurrentForm()
        {
            SaveCurrentForm(false);
        }

        /// <summary>
        /// The parameterless overload passes false. In default mode nothing is saved. Otherwise
        /// only the child of the visible panel saves, and with reload set to true it is loaded
        /// again to show the stored values.
        /// </summary>
        public void SaveCurrentForm(bool reload)
        {
            //Nemá smysl ukládat a načítat implicitní věci, když nejsou vybrány ani data
            if (Mode == ControlMode.Default) return;

            //Zjistí, která stránka se právě zobrazuje
            if (panCuttOff.Visible)
            {
                ucCuttOff.Save();
                if (reload)
                {
                    ucCuttOff.LoadForm();
                }
            }
            else if (panCharacteristic.Visible)
            {
                ucCharacteristic.Save();
                if (reload)
                {
                    ucCharacteristic.LoadForm();
                }
            }
            else if (panRedFlags.Visible)
            {
                ucRedFlags.Save();
                if (reload)
                {
                    ucRedFlags.LoadForm();
                }
            }
            else if (panSummary.Visible)
            {
                ucSummary.Save();
                if (reload)
                {
                    ucSummary.LoadForm();
                }
            }
        }

        #region IChangeableModeControl Members

        /// <summary>
        /// Vrátí true, pokud je DA vyhodnocená jako jednoduchá
        /// </summary>
        public bool IsEvaluatedAsSimple
        {
            get
            {
                // Always returns true for this control.
                return true;
            }
        }

        public IChangeableModeControl ParentModeControl
        {
            get
            {
                // Relies on the nearest UserControl ancestor implementing IChangeableModeControl;
                // for any other ancestor type the cast gives null.
                return this.FindFirstParentOfType<UserControl>() as IChangeableModeControl;
            }
        }

        public ControlMode Mode
        {
            get
            {
                // A read-only control always reports default mode, whatever the parent holds.
                if (CanModify)
                {
                    return ParentModeControl.Mode;
                }
                else
                {
                    return ControlMode.Default;
                }
            }
            set
            {
                // The setter writes to the parent whatever CanModify is, but the getter returns
                // the parent's value only when CanModify is true.
                ParentModeControl.Mode = value;
            }
        }

        #endregion

        #region Jednotlivé akce uskutečněné na najvyšší úrovni

        /// <summary>
        /// Provede se uložení dat
        /// </summary>
        public void ProcessSave()
        {
            // Saves without reloading; ProcessBack then reloads the visible child.
            SaveCurrentForm(false);
        }

        /// <summary>
        /// Provede se operace RETURN, tzn. je znova vykresleno defaultní zobrazení
        /// </summary>
        public void ProcessBack()
        {
            // Mode is reset before the buttons and the reload, so the child loads while Mode
            // already reports default.
            Mode = ControlMode.Default;
            SetDefaultButtons();
            ReloadCurrentForm();
        }

        /// <summary>
        /// Dojde k prepnuti do editu
        /// </summary>
        public void ProcessChange()
        {
            // Sets the buttons directly, because LoadSimpleForm changes them only in default mode.
            Mode = ControlMode.Edit;
            btnModify.Visible = false;
            btnCancel.Visible = btnSave.Visible = true;
        }

        #endregion

    }
}
