/*
 * Hosts the standard credit analysis: a single questionnaire control, ucQN, plus buttons for
 * editing, recomputing, printing, an info popup and a stored request file. Like CA_Simple, it
 * keeps no mode of its own. Mode reads and writes the nearest UserControl ancestor that implements
 * IChangeableModeControl, and it reports default when CanModify is false. FirstShow sets
 * CanModify, picks the buttons, and then either opens a named questionnaire or lets ucQN show its
 * first one. SetCTInfoButtonUrl, SetQN and SetXLSRequestUrl prepare the other buttons, and those
 * values are read back when the buttons post back.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using DBLib = cz.belletix.db.DBLib;
using TypDokumentu = NORSATIX.Isor.CreditTool.DAL.TypDokumentu;
using Util = cz.belletix.isor.Utils.Util;


namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    public class CA_Standard : CA_BaseControl, ICAControl
    {
        protected Styles cssCa;
        protected Standard.Questionnaire ucQN;
        protected Panel panButtonsLeft;
        protected IsorButton btnShowInfoBlock;
        protected IsorButton btnShowXLSRequest;
        protected Panel panButtons;
        protected IsorButton btnPrintBlock;
        protected IsorButton btnPrint;
        protected IsorButton btnRecompute;
        protected IsorButton btnModify;
        protected IsorButton btnSave;
        protected IsorButton btnCancel;

        #region Localization

        protected void LoadResources()
        {
            // LoadResources runs on the first request and again from every FirstShow call.
            btnRecompute.Text = GetLocalizedString("Btn_Recompute");

            btnCancel.Text = GetLocalizedString("Btn_Cancel");
            btnSave.Text = GetLocalizedString("Btn_Save");
            btnModify.Text = GetLocalizedString("Btn_Modify");
            btnShowInfoBlock.Text = GetLocalizedString("Btn_ShowInfoBlock");
            btnShowXLSRequest.Text = GetLocalizedString("Btn_ShowXLSRequest");
            btnPrint.Text = GetLocalizedString("Btn_Print");
            btnPrintBlock.Text = GetLocalizedString("Btn_PrintBlock");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadResources();
                this.SetCodeLanguage(CodeLanguage);
            }
            // Registered on every request because a registration lasts for one request only. These
            // three buttons redirect, which needs a full postback rather than an UpdatePanel one.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnShowXLSRequest);
           
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnPrint);
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(btnPrintBlock);

        }

        #endregion


        protected void btnModify_Click(object sender, EventArgs e)
        {
            ProcessChange();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // This handler catches nothing, so if the save throws, ProcessBack does not run and
            // the exception leaves the handler.
            ProcessSave();
            ProcessBack();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            ProcessBack();
        }

        #region IChangeableModeControl Members

        protected void btnRecompute_Click(object sender, EventArgs e)
        {
            // Recompute is visible only after ProcessChange finds the questionnaire's STF part
            // visible, or after ShowRecompute.
            ucQN.RecomputeSTF();
        }
        public ControlMode Mode
        {
            get
            {
                // A read-only control always reports default mode.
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
                // Writes to the parent whatever CanModify is.
                ParentModeControl.Mode = value;
            }
        }
        #endregion



        /// <summary>
        /// Uloží aktuální formulář a přepne zobrazení do výchozího režimu
        /// </summary>
        public void SaveCurrentForm(bool reload)
        {
            //Nemá smysl ukládat a načítat implicitní věci, když nejsou vybrány ani data
            if (Mode == ControlMode.Default)
                return;
            // Reached only in edit mode. The questionnaire is saved, and then the mode drops to
            // default here, so a save already leaves edit mode before ProcessBack runs.
            ucQN.Save();

            Mode = ControlMode.Default;
        }
        #region ICAControl Members

        public void SaveCurrentForm()
        {
            SaveCurrentForm(false);
        }

        public void FirstShow()
        {
            FirstShow(true);
        }

        public void FirstShow(string q)
        {
            FirstShow(q, true);
        }

        public void FirstShow(bool canModify)
        {
        
            // A null questionnaire key makes FirstShow fall back to ucQN.FirstShow.
            FirstShow(null, canModify);
        }

        public void FirstShow(string qn, bool canModify)
        {
            LoadResources();
            CanModify = canModify;
            // The buttons first follow the parent's current mode; a questionnaire key below may
            // override them.
            if (Mode == ControlMode.Default)
            {
                SetDefaultButtons();
            }
            else
            {
                SetEditButtons();
            }

            if (!String.IsNullOrEmpty(qn))
            {
                // The key has the form controlId__mode and is split at the first "__". Example:
                // "Q5__m" gives controlId "Q5" and mode "m", and "Q5__v" gives mode "v". A key
                // without "__" makes IndexOf return -1 and Substring throw
                // ArgumentOutOfRangeException.
                int iDelimiter = qn.IndexOf("__");
                string controlId = qn.Substring(0, iDelimiter);
                string qMode = qn.Substring(iDelimiter + 2);
                ucQN.SelectQuestionnaire(controlId, true);
                // The mode letter is compared case-insensitively, so "M" also opens the
                // questionnaire for edit, but only when canModify is true. Every other case ends
                // in default mode.
                if (qMode.ToLower() == "m" && canModify)
                {
                    Mode = ControlMode.Edit;
                    btnModify.Visible = false;
                    btnCancel.Visible = btnSave.Visible = true;
                }
                else
                {
                    Mode = ControlMode.Default;
                    SetDefaultButtons();
                }
            }
            else
            {
                ucQN.FirstShow();
            }

        }

        public bool IsValidAnalysis
        {
            get 
            {
                // Always returns true for this control.
                return true;
            }
        }

        #region 
        public void SetDefaultButtons()
        {
            // Recompute is hidden whenever the default buttons are shown. SetEditButtons leaves it
            // as it was.
            btnModify.Visible = CanModify;
            btnCancel.Visible = btnSave.Visible = false;
            btnRecompute.Visible = false;
        }

        public void SetEditButtons()
        {
            btnModify.Visible = false;
            btnCancel.Visible = btnSave.Visible = true;
        }
        #endregion

        public void ShowRecompute()
        {
            btnRecompute.Visible = true;
        }


        /// <summary>
        /// Naplní url pro obsah v info panelu
        /// </summary>
        /// <param name="urlPart">Druhá část url adresy, které se vikládá do iframe</param>
        public void SetCTInfoButtonUrl(string urlPart, long documentId)
        {
            // An empty or null part hides the info button and clears its script, so no earlier
            // popup address remains on it.
            if (String.IsNullOrEmpty(urlPart))
            {//Není co zobrazovat: Vypne se tlačítko
                btnShowInfoBlock.Visible = false;
                btnShowInfoBlock.OnClientClick = "";
            }
            else
            {
                btnShowInfoBlock.Visible = true;
                String sAppPath = cz.belletix.isor.Utils.Util.AppPathWithSlash();
                // Builds a client script that opens a popup and returns false to cancel the
                // postback. Example: urlPart "Rating" and documentId 42 open
                // app/CreditAnalysis/CTInfo/Rating.aspx?IdDocument=42 under the application path.
                // The fixed window name 'ctinfo' makes later clicks reuse the same popup.
                String sOnClientClick = String.Format(
                   @"window.open('{0}app/CreditAnalysis/CTInfo/{1}.aspx?IdDocument={2}', 'ctinfo', 'width=850,height=650,resizable=yes,scrollbars=yes,top=70,left=70'); return false;", 
                   sAppPath, 
                   urlPart, 
                   documentId);
                btnShowInfoBlock.OnClientClick = sOnClientClick;
            }
        }

        public void SetQN(string qn)
        {         
            // Kept in the button's CommandArgument, which view state carries to
            // btnPrintBlock_Click, where it becomes the QN parameter.
            btnPrintBlock.CommandArgument = qn;
            
        }
        #endregion
        #region IChangeableModeControl Members


        public IChangeableModeControl ParentModeControl
        {
            get
            {
                return this.FindFirstParentOfType<UserControl>() as IChangeableModeControl;
            }
        }


        #endregion

        #region Jednotlivé akce uskutečněné na najvyšší úrovni

        /// <summary>
        /// Provede se uložení dat
        /// </summary>
        public void ProcessSave()
        {
            // Saves the questionnaire, and SaveCurrentForm also switches the mode to default.
            SaveCurrentForm(true);
        }

        /// <summary>
        /// Provede se operace RETURN, tzn. je znova vykresleno defaultní zobrazení
        /// </summary>
        public void ProcessBack()
        {
            Mode = ControlMode.Default;
            SetDefaultButtons();
            // Reloads the questionnaire after the mode is reset, so it is rebuilt while Mode
            // already reports default.
            ucQN.ReloadQuestionnaire(); 
        }

        /// <summary>
        /// Dojde k prepnuti do editu
        /// </summary>
        public void ProcessChange()
        {
            Mode = ControlMode.Edit;
            // Mode is set before the reload, so the questionnaire is rebuilt with the parent
            // already in edit mode.
            ucQN.ReloadQuestionnaire();
            btnModify.Visible = false;
            btnCancel.Visible = btnSave.Visible = true;
            if (ucQN.IsSTFVisible)
            {                
                btnRecompute.Visible = true;
            }
            
            
        }
        #endregion 


        #region Filestore

        public void SetRequestButtonsVisibility(bool visible)
        {
            // Shows or hides the left panel, which holds the info button and the request button.
            panButtonsLeft.Visible = visible;
        }

        /// <summary>
        /// Nastaví tlačítko pro zobrazení CT xml formuláře, které bylo vytvořeno Java SW
        /// </summary>
        /// <param name="iddocument"></param>
        public void SetXLSRequestUrl(long iddocument)
        {
            //Vytáhne se předešlý formulář
            ExportImport xlieximp = ExportImportBll.GetImportByIdDocument(iddocument, TypDokumentu.Java_vyhodnoceni_req);
            // If no import of type Java_vyhodnoceni_req exists for the document, the button keeps
            // whatever CommandArgument it already had.
            if (xlieximp != null)
            {
                // Stored as an app-relative URL; Response.Redirect resolves the "~" against the
                // application root.
                btnShowXLSRequest.CommandArgument = @"~/app/CreditTool/ShowFile.ashx?IdFile=" + xlieximp.IdFilestore.ToString();

            }                   

        }

        protected void btnShowXLSRequest_Click(object sender, EventArgs e)
        {
            // With no stored URL, the handler does not redirect.
            if (!string.IsNullOrEmpty(btnShowXLSRequest.CommandArgument))
            {
                Response.Redirect(btnShowXLSRequest.CommandArgument, false);
            }
            MainFrame.SetHiddenNoWait(true);
        }
        #endregion
        #region Buttons
        /// <summary>
        /// Returns Id of selected folder
        /// </summary>
        public long IdFolder
        {
            get
            {
                if (Request.QueryString["IdFolder"] != null)
                    return System.Convert.ToInt64(Request.QueryString["IdFolder"]);
                else return 0;
            }
        }
        protected void btnPrint_Click(object sender, EventArgs e)
        {
            // With no IdFolder in the query string, the export handler receives IdFolder=0.
            Response.Redirect(string.Format(@"{0}app/CreditAnalysis/Export.ashx?IdFolder={1}", Util.AppPathWithSlash(), IdFolder), false);
        }

        protected void btnPrintBlock_Click(object sender, EventArgs e)
        {
            // Uses the same export handler as Print and adds the questionnaire key stored by SetQN
            // as the QN parameter.
            Response.Redirect(String.Format(@"{0}app/CreditAnalysis/Export.ashx?IdFolder={1}&QN={2}", Util.AppPathWithSlash(), IdFolder, btnPrintBlock.CommandArgument), false);
        }

        #endregion


    }
}
