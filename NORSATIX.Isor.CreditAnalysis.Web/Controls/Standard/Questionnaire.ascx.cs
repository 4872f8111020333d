/*
 * A user control that shows one section of a credit-analysis questionnaire at a time. It has tabs
 * for the sections, an attachments tab and, for the future financial situation section, sub-tabs
 * for the questionnaire and the short- and long-term financing forms. The section code is kept in
 * view state. SelectQuestionnaire sets it, loads answers into qn for the folder's document, sets
 * tab styles, panels and the note, and passes the parent CA_Standard control an info link. Every
 * tab click calls Save first, which stores the shown section's data before switching.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Dotazniky.Controls;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common;
using cz.belletix.isor.Frame;
using cz.belletix.ISRCorporateBase;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class Questionnaire : CA_BaseControl
    {  

        #region Variables
        /// <summary>
        /// Cache for IdDocumentCT so the lookup runs at most once per control instance; null until
        /// the property is first read.
        /// </summary>
        private long? idDocumentCT;
        /// <summary>
        /// Null until the Folder property is first read, which calls LoadFolder and keeps the
        /// result for the rest of this instance.
        /// </summary>
        private isrRcbAnalysisFolder folder=null;
        #endregion
        #region Resources

        /// <summary>
        /// Page_Load calls this only on the first request, so on postbacks the labels are not set
        /// again and keep what the controls carry over.
        /// </summary>
        protected void LoadResources()
        {
            lblLongTermFinancing.Text=GetLocalizedString("Questionnaire_lblLongTermFinancing");
            lblShortTermFinancing.Text=GetLocalizedString("Questionnaire_lblShortTermFinancing");
            lbBranch.Text = GetLocalizedString("Questionnaire_lbBranch");
            lbProperitaryStructure.Text = GetLocalizedString("Questionnaire_lbProperitaryStructure");
            lbManagement.Text = GetLocalizedString("Questionnaire_lbManagement");
            lbCustomers.Text = GetLocalizedString("Questionnaire_lbCustomers");
            lbSuppliers.Text = GetLocalizedString("Questionnaire_lbSuppliers");
            lbFinancialInstitutions.Text = GetLocalizedString("Questionnaire_lbFinancialInstitutions");
            lbFinancialSituationActual.Text = GetLocalizedString("Questionnaire_lbFinancialSituationActual");
            lbFinacialSituationFuture.Text = GetLocalizedString("Questionnaire_lbFinacialSituationFuture");
            lbQuestionnaire.Text = GetLocalizedString("Questionnaire_lbFinacialSituationFuture");
            lbAttachments.Text=GetLocalizedString("Questionnaire_lbAttachments");
            lblFSAHeaderTitle.Text=GetLocalizedString("Questionnaire_FSAHeaderTitle");
            lblFSAEvaluation.Text=GetLocalizedString("Questionnaire_lblFSAEvaluation");
            lblFSAEvaluationActual.Text=GetLocalizedString("Questionnaire_lblFSAEvaluationActual");
            lblFSAEvaluationHistory.Text=GetLocalizedString("Questionnaire_lblFSAEvaluationHistory");
        }

        #endregion  

        #region Properties 

        /// <summary>
        /// Kept in view state so the current section survives postbacks; null until
        /// SelectQuestionnaire runs. LoadNote and Save both switch on it.
        /// </summary>
        public string QuestionnaireCode
        {
            get { return ViewState["QuestionnaireCode"] as string; }
            set { ViewState["QuestionnaireCode"] = value; }
        }

        /// <summary>
        /// Returns 0 when IdFolder is absent from the query string; for IdFolder=12 it returns 12.
        /// Convert.ToInt64 throws FormatException on a non-numeric value.
        /// </summary>
        public long IdFolderX
        {
            get { 
                if(Request.QueryString["IdFolder"]!=null){
                    return Convert.ToInt64(Request.QueryString["IdFolder"]);
                }
                return 0;
            }            
        }

        /// <summary>
        /// The document whose questionnaire answers and header notes this control reads and writes;
        /// reading it loads the folder if needed.
        /// </summary>
        public long IdDocument
        {
            get { return this.Folder.IdCAExtDoc; }
        }

        /// <summary>
        /// Resolved once from the folder's related record, then cached. It is used for the XLS
        /// request URL, the business info lookup and the parent's info button URL.
        /// </summary>
        public long IdDocumentCT
        {
            get { 
                if(!this.idDocumentCT.HasValue) {
                    this.idDocumentCT=CT.GetActiveCTIdDocument(this.Folder.GetRelatedCT()); 
                }
                return this.idDocumentCT.Value;
            }
        }

        public isrRcbAnalysisFolder Folder
        {
            get {
                // Lazy load: the folder is built with the database and workflow connections on
                // first read only.
                if (folder == null) LoadFolder();
                return folder; 
            }
        }

        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {            
            // Runs on every load, postbacks included, so qn gets the section code from view state
            // before the click handlers run.
            qn.TemplateQuestionnaireCode = this.QuestionnaireCode;            
            if (!IsPostBack)
            {
                LoadResources();
            }
        }

        private void LoadFolder(){
            folder = new isrRcbAnalysisFolder(Db.GetConnectionDB(),Db.GetConnectionWF(),this.IdFolderX);
        }

        #endregion  

        #region Figure out
        /// <summary>
        /// Shorthand that passes false for showMandatory.
        /// </summary>
        public void SelectQuestionnaire(string type)
        {
            this.SelectQuestionnaire(type, false);
        }

        public void SelectQuestionnaire(string type, bool showMandatory)
        {
            // The parent gets the document id and the new section before this control changes its
            // own state.
            ParentControl.SetXLSRequestUrl(this.IdDocumentCT);
            ParentControl.SetQN(type);

            QuestionnaireCode = type;
            qn.TemplateQuestionnaireCode = type;
            
            // The actual financial situation section hides qn's own title, swaps to the second
            // note label and shows the evaluation date header.
            if (type == "CAFinSituationActual")
            {
                lblNoteTitle.Visible = false;
                lblNoteTitle2.Visible = true;
                qn.HideTitle=true;
                panFSAHeader.Visible = true;
            }
            else
            {
                lblNoteTitle.Visible = true;
                lblNoteTitle2.Visible = false;
                qn.HideTitle=false;
                panFSAHeader.Visible = false;
            }           
            // Answers load only after the template code is set, so qn rebuilds its controls for
            // the new section.
            qn.LoadData(IdDocument);
            qn.ReloadControls();

            ParentControl.SetRequestButtonsVisibility(true);

            // Selecting any section leaves the attachments view.
            panAttachments.Visible = false;
            panQuestionnaire.Visible = true;

            // Only the future financial situation section shows the sub-tab strip. It opens on the
            // questionnaire sub-tab with both financing panels hidden.
            if (type == "CAFinSituationFuture")
            {
                tcQN.Visible = true;
                tabQuestionnaire.Attributes["class"] = "ca-tab-long-selected";
                tabLongTermFinancing.Attributes["class"] = "ca-tab-long";
                tabShortTermFinancing.Attributes["class"] = "ca-tab-long";

                panShortTermFinancing.Visible = false;
                panLongTermFinancing.Visible = false;
            }
            else
            {
                panLongTermFinancing.Visible = panShortTermFinancing.Visible = tcQN.Visible = false;
            }

            // Stays null when the analysis header is missing or the section sets no link; the
            // parent receives null then.
            String NavigateUrl = null;
            Header HeaderDocument = AnalysisBll.GetAnalysisHeaderByDocumentId(IdDocument);
            if (HeaderDocument != null)
            {
                switch (QuestionnaireCode)
                {
                    case "CABranch":
                        SelectTab(tabBranch);
                        // With IsOnlyFXLimit set, the branch section gets no info link; financial
                        // institutions and future situation follow the same rule.
                        if(!this.IsOnlyFXLimit)
                            NavigateUrl = "Branch";
                        break;
                    case "CAProprietaryStructure":
                        SelectTab(tabProperitaryStructure);
                        NavigateUrl = "ProprietaryStructure";
                        break;
                    case "CAManagement":
                        SelectTab(tabManagement);
                        NavigateUrl = "Management";
                        break;
                    case "CACustomers":
                        SelectTab(tabCustomers);
                        NavigateUrl = "Customers";
                        break;
                    case "CASuppliers":
                        SelectTab(tabSuppliers);
                        NavigateUrl = "Suppliers";
                        break;
                    case "CAFinInstitutions":
                        SelectTab(tabFinancialInstitutions);
                        if (!this.IsOnlyFXLimit)
                            NavigateUrl = "FinInstitutions";
                        break;
                    case "CAFinSituationActual":
                        SelectTab(tabFinancialSituationActual);
                        // The link is set when business info exists and its Czkonly flag is false
                        // or null. Otherwise the fallback below applies. Example: Czkonly true and
                        // IsOnlyFXLimit false still yields FinSituationActual; Czkonly true and
                        // IsOnlyFXLimit true yields null.
                        NORSATIX.Isor.CreditTool.DAL.Businessinfo obj = BusinessInfoBll.GetByDocumentId(this.IdDocumentCT);
                        if (obj!=null)
                        {
                            if (!obj.Czkonly.GetValueOrDefault())
                                NavigateUrl = "FinSituationActual";
                        }
                        if(NavigateUrl==null && !this.IsOnlyFXLimit)
                            NavigateUrl = "FinSituationActual";
                        break;
                    case "CAFinSituationFuture":
                        SelectTab(tabFinacialSituationFuture);
                        if (!this.IsOnlyFXLimit)
                            NavigateUrl = "FinSituationFuture";
                        break;
                }
            }
            
            // The note is refreshed only after QuestionnaireCode holds the new section, since
            // LoadNote switches on it.
            LoadNote();

            // Skipped when the control has no CA_Standard ancestor.
            CA_Standard ctr = this.FindFirstParentOfType<CA_Standard>();
            if (ctr != null)
            {
                ctr.SetCTInfoButtonUrl(NavigateUrl, this.IdDocumentCT);
            }
        }       

        /// <summary>
        /// Copies the section's note from the analysis header into tbNote. For the actual financial
        /// situation it also fills both evaluation dates. With no header or an unmatched code,
        /// tbNote keeps its previous text.
        /// </summary>
        public void LoadNote()
        {
            Header HeaderDocument = AnalysisBll.GetAnalysisHeaderByDocumentId(IdDocument);
            if (HeaderDocument != null)
            {
                switch (QuestionnaireCode)
                {
                    case "CABranch":
                        tbNote.Text = HeaderDocument.BranchNote;
                        break;
                    case "CAProprietaryStructure":
                        tbNote.Text = HeaderDocument.ProprietaryStructureNote;
                        break;
                    case "CAManagement":
                        tbNote.Text = HeaderDocument.ManagementNote;
                        break;
                    case "CACustomers":
                        tbNote.Text = HeaderDocument.CustomersNote;
                        break;
                    case "CASuppliers":
                        tbNote.Text = HeaderDocument.SuppliersNote;
                        break;
                    case "CAFinInstitutions":
                        tbNote.Text = HeaderDocument.FinancialInstitutionsNote;
                        break;
                    case "CAFinSituationActual":
                        tbNote.Text = HeaderDocument.FinancialSituationActNote;
                        dpFSAEvaluationActual.Value = HeaderDocument.FsaEvalActual;
                        dpFSAEvaluationHistory.Value = HeaderDocument.FsaEvalHistory;
                        break;
                    case "CAFinSituationFuture":
                        tbNote.Text = HeaderDocument.FinancialSituationFtrNote;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns false when nothing is stored under this view state key.
        /// </summary>
        public bool IsOnlyFXLimit
        {
            get
            {
                if (this.ViewState["IsOnlyFXLimit"] != null)
                {
                    return Convert.ToBoolean(this.ViewState["IsOnlyFXLimit"]);
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Saves the shown section and then re-selects it, which reloads answers and note from
        /// storage.
        /// </summary>
        public void Save()
        {
            CA_Standard parent = this.FindFirstParentOfType<CA_Standard>();
            if (parent != null)
            {
                // In mode None nothing is saved. When no CA_Standard parent is found, saving
                // continues.
                if (parent.Mode == NORSATIX.Isor.Web.UI.ControlMode.None)
                    return;
            }
                          

            // While a financing sub-tab is shown, only that form is saved. The method returns
            // before the answers, the note and the re-select.
            if (QuestionnaireCode == "CAFinSituationFuture")
            {
                if (panShortTermFinancing.Visible)
                {
                    ucSTF.Save();
                    return;
                }
                else if (panLongTermFinancing.Visible)
                {
                    ucLTF.Save();
                    return;
                }
            }

            // Questionnaire answers are stored only while the attachments control is hidden.
            if(!ucATT.Visible) qn.SaveData();
            
            // The header is read and changed in one context so SaveChanges writes the edit.
            // Nothing is written when the header is missing.
            using (CaEntities ctx = Dal.CreateContext())
            {

                Header HeaderDocument = AnalysisBll.GetAnalysisHeaderByDocumentId(ctx, IdDocument);
                if (HeaderDocument != null)
                {
                    
                    switch (QuestionnaireCode)
                    {
                        case "CABranch":
                            HeaderDocument.BranchNote = tbNote.Text;
                            break;
                        case "CAProprietaryStructure":
                            HeaderDocument.ProprietaryStructureNote = tbNote.Text;
                            break;
                        case "CAManagement":
                            HeaderDocument.ManagementNote = tbNote.Text;
                            break;
                        case "CACustomers":
                            HeaderDocument.CustomersNote = tbNote.Text;
                            break;
                        case "CASuppliers":
                            HeaderDocument.SuppliersNote = tbNote.Text;
                            break;
                        case "CAFinInstitutions":
                            HeaderDocument.FinancialInstitutionsNote = tbNote.Text;
                            break;
                        case "CAFinSituationActual":
                            HeaderDocument.FinancialSituationActNote = tbNote.Text;
                            HeaderDocument.FsaEvalHistory = dpFSAEvaluationHistory.Value;
                            HeaderDocument.FsaEvalActual = dpFSAEvaluationActual.Value;
                            break;
                        case "CAFinSituationFuture":
                            HeaderDocument.FinancialSituationFtrNote = tbNote.Text;
                            break;
                    }
                    ctx.SaveChanges();
                }
            }
            // Re-selects the same section. Click handlers then select their target section, which
            // replaces this state.
            SelectQuestionnaire(QuestionnaireCode);
        }

        /// <summary>
        /// qn is refreshed only while its panel is shown, but the note is always reloaded.
        /// </summary>
        public void ReloadQuestionnaire()
        {
            if (panQuestionnaire.Visible)
            {
                qn.ReloadControls();
            }
            LoadNote();
        }

        /// <summary>
        /// The first view opens on the branch section.
        /// </summary>
        public void FirstShow()
        {
            SelectQuestionnaire("CABranch");
        }
        #endregion

        #region Others

        /// <summary>
        /// Every main tab gets ca-tab, and only the given one also gets ca-tab-selected. Passing
        /// tabCustomers gives it "ca-tab ca-tab-selected" and every other tab "ca-tab".
        /// </summary>
        public void SelectTab(HtmlGenericControl tab)
        {
            tabAttachments.Attributes["class"] = "ca-tab" + (tab == tabAttachments ? " ca-tab-selected" : "");
            tabBranch.Attributes["class"] = "ca-tab" + (tab == tabBranch ? " ca-tab-selected" : "");
            tabProperitaryStructure.Attributes["class"] = "ca-tab" + (tab == tabProperitaryStructure ? " ca-tab-selected" : "");
            tabManagement.Attributes["class"] = "ca-tab" + (tab == tabManagement ? " ca-tab-selected" : "");
            tabCustomers.Attributes["class"] = "ca-tab" + (tab == tabCustomers ? " ca-tab-selected" : "");
            tabSuppliers.Attributes["class"] = "ca-tab" + (tab == tabSuppliers ? " ca-tab-selected" : "");
            tabFinancialInstitutions.Attributes["class"] = "ca-tab" + (tab == tabFinancialInstitutions ? " ca-tab-selected" : "");
            tabFinancialSituationActual.Attributes["class"] = "ca-tab" + (tab == tabFinancialSituationActual ? " ca-tab-selected" : "");
            tabFinacialSituationFuture.Attributes["class"] = "ca-tab" + (tab == tabFinacialSituationFuture ? " ca-tab-selected" : "");
        }

        /// <summary>
        /// Same pattern for the three sub-tabs. It also shows only the panel that matches the given
        /// tab.
        /// </summary>
        public void SelectSubTab(HtmlGenericControl tab)
        {
            tabQuestionnaire.Attributes["class"] = "ca-tab-long" + (tab == tabQuestionnaire ? " ca-tab-long-selected" : "");
            tabLongTermFinancing.Attributes["class"] = "ca-tab-long" + (tab == tabLongTermFinancing ? " ca-tab-long-selected" : "");
            tabShortTermFinancing.Attributes["class"] = "ca-tab-long" + (tab == tabShortTermFinancing ? " ca-tab-long-selected" : "");

            panQuestionnaire.Visible = (tab == tabQuestionnaire);
            panLongTermFinancing.Visible = (tab == tabLongTermFinancing);
            panShortTermFinancing.Visible = (tab == tabShortTermFinancing);            
        }

        /// <summary>
        /// Each section link saves first, while the old section's code and panels are still in
        /// place, so its edits are stored before the new section loads.
        /// </summary>
        protected void lbBranch_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CABranch");
        }

        protected void lbProperitaryStructure_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CAProprietaryStructure");
        }

        protected void lbManagement_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CAManagement");
        }

        protected void lbCustomers_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CACustomers");
        }

        protected void lbSuppliers_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CASuppliers");
        }

        protected void lbFinancialInstitutions_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CAFinInstitutions");
        }

        protected void lbFinancialSituationActual_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CAFinSituationActual");
        }

        protected void lbFinacialSituationFuture_Click(object sender, EventArgs e)
        {
            Save();
            SelectQuestionnaire("CAFinSituationFuture");
        }

        protected void lbQuestionnaire_Click(object sender, EventArgs e)
        {
            Save();
            SelectSubTab(tabQuestionnaire);
            SelectQuestionnaire("CAFinSituationFuture");
        }

        

        /// <summary>
        /// kliknutí na link attachments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbAttachments_Click(object sender, EventArgs e)
        {
            // Save runs while the previous section is still shown. The request buttons are hidden
            // for this tab, and all questionnaire and financing panels are turned off.
            Save();
            SelectTab(tabAttachments);
            ucATT.LoadForm();

            panQuestionnaire.Visible = false;
            panShortTermFinancing.Visible = false;
            panLongTermFinancing.Visible = false;
            tcQN.Visible = false;
            panAttachments.Visible = true;
            ParentControl.SetRequestButtonsVisibility(false);
        }
        
        protected void lblShortTermFinancing_Click(object sender, EventArgs e)
        {
            // Save runs before the sub-tab switch, so a visible financing form, not the
            // questionnaire, is what gets saved when moving between financing sub-tabs.
            Save();
            this.SelectSubTab(this.tabShortTermFinancing);
            this.ucSTF.LoadForm();
        }

        protected void lblLongTermFinancing_Click(object sender, EventArgs e)
        {
            Save();
            this.SelectSubTab(this.tabLongTermFinancing);
            this.ucLTF.LoadForm();
        }

        public void RecomputeSTF()
        {
            this.ucSTF.Recompute();
        }

        /// <summary>
        /// Reports ucSTF's own Visible flag, not the visibility of panShortTermFinancing.
        /// </summary>
        public bool IsSTFVisible
        {
            get
            {
                return ucSTF.Visible;
            }
        }
        /// <summary>
        /// True while the questionnaire panel is shown; ReloadQuestionnaire checks the same flag.
        /// </summary>
        public bool IsQNVisible
        {
            get
            {
                return this.panQuestionnaire.Visible;
            }
        }

        #endregion  

        #region ParentControl
        /// <summary>
        /// Searched up the control tree on every read and not cached; null when no CA_Standard
        /// ancestor exists.
        /// </summary>
        public CA_Standard ParentControl
        {
            get
            {
                return this.FindFirstParentOfType<CA_Standard>();
            }
        }
        #endregion

       

        /// <summary>
        /// Saves without changing section; Save still ends by re-selecting the current one.
        /// </summary>
        protected void btn_Click(object sender, EventArgs e)
        {
            this.Save();
        }
    }
}
