/*
 * Shows a summary of the active credit tool document behind the current folder and lets the user
 * edit the transaction description of the analysis header. FirstShow stores CanModify, loads the
 * form, fills the per-section state and audit labels and hyperlinks through LoadCTInfo, and builds
 * the questionnaire table through LoadQN. Page_Load rebuilds that table on every request while the
 * control is visible, because dynamically added controls are not kept across postbacks. Modify,
 * Save and Cancel switch the Mode held by the parent control between Edit and ReadOnly. Save
 * reloads the header, applies the text box and stores it for the current user.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common;
using NORSATIX.Isor.Dotazniky.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls
{
    public class CA_BaseCTInfo : CA_EntityForm<Header>, ICAControl, IChangeableModeControl
    {
        protected Styles cssCa;
        protected LabelExt lblPopisTransakce;
        protected ExtendedTextBox mbPopisTransakce;
        /// <summary>
        /// Each section below has a hyperlink and five labels: LoadCTInfo puts the state text into
        /// the _Stav label, the creation date and author into _Vlozeno and _Vlozil, and the
        /// modification date and author into _Zmeneno and _Zmenil. In the UcetniData group,
        /// lblUcetniData_Vlozit takes the author.
        /// </summary>
        protected HyperLink hlZakladniInformace;
        protected Label lblZakladniInformace_Stav;
        protected Label lblZakladniInformace_Vlozil;
        protected Label lblZakladniInformace_Vlozeno;
        protected Label lblZakladniInformace_Zmenil;
        protected Label lblZakladniInformace_Zmeneno;
        protected HyperLink hlTypProcesu;
        protected Label lblTypProcesu_Stav;
        protected Label lblTypProcesu_Vlozil;
        protected Label lblTypProcesu_Vlozeno;
        protected Label lblTypProcesu_Zmenil;
        protected Label lblTypProcesu_Zmeneno;
        protected HyperLink hlKOKriteria;
        protected Label lblKOKriteria_Stav;
        protected Label lblKOKriteria_Vlozil;
        protected Label lblKOKriteria_Vlozeno;
        protected Label lblKOKriteria_Zmenil;
        protected Label lblKOKriteria_Zmeneno;
        protected HyperLink hlRedFlags;
        protected Label lblRedFlags_Stav;
        protected Label lblRedFlags_Vlozil;
        protected Label lblRedFlags_Vlozeno;
        protected Label lblRedFlags_Zmenil;
        protected Label lblRedFlags_Zmeneno;
        protected HyperLink hlUcetniData;
        protected Label lblUcetniData_Stav;
        protected Label lblUcetniData_Vlozit;
        protected Label lblUcetniData_Vlozeno;
        protected Label lblUcetniData_Zmenil;
        protected Label lblUcetniData_Zmeneno;
        /// <summary>
        /// LoadResources does not set the text of hlPregrading. LoadCTInfo sets it, choosing a
        /// rating or pregrading caption from the rating type.
        /// </summary>
        protected HyperLink hlPregrading;
        protected Label lblPregrading_Stav;
        protected Label lblPregrading_Vlozil;
        protected Label lblPregrading_Vlozeno;
        protected Label lblPregrading_Zmenil;
        protected Label lblPregrading_Zmeneno;
        protected HyperLink hlLimitKalkulacka;
        protected Label lblLimitKalkulacka_Stav;
        protected Label lblLimitKalkulacka_Vlozil;
        protected Label lblLimitKalkulacka_Vlozeno;
        protected Label lblLimitKalkulacka_Zmenil;
        protected Label lblLimitKalkulacka_Zmeneno;
        protected HyperLink hlTypAnalyzy;
        protected Label lblTypAnalyzy_Stav;
        protected Label lblTypAnalyzy_Vlozil;
        protected Label lblTypAnalyzy_Vlozeno;
        protected Label lblTypAnalyzy_Zmenil;
        protected Label lblTypAnalyzy_Zmeneno;
        protected HyperLink hlZadost;
        protected Label lblZadost_Stav;
        protected Label lblZadost_Vlozil;
        protected Label lblZadost_Vlozeno;
        protected Label lblZadost_Zmenil;
        protected Label lblZadost_Zmeneno;
        protected HyperLink hlPrilohy;
        protected Label lblPrilohy_Stav;
        protected Label lblPrilohy_Vlozil;
        protected Label lblPrilohy_Vlozeno;
        protected Label lblPrilohy_Zmenil;
        protected Label lblPrilohy_Zmeneno;
        /// <summary>
        /// phMainQN wraps the questionnaire table and is hidden for the SIMPLE analysis process.
        /// phQn receives the table rows as literal HTML built in LoadQN.
        /// </summary>
        protected PlaceHolder phMainQN;
        protected PlaceHolder phQn;
        protected Panel panButtonsLeft;
        /// <summary>
        /// LoadCTInfo stores the target ids for btnCT and btnRequest in their CommandArgument
        /// properties.
        /// </summary>
        protected IsorButton btnCT;
        protected IsorButton btnRequest;
        protected Panel panButtons;
        protected IsorButton btnModify;
        protected IsorButton btnSave;
        protected IsorButton btnCancel;

        /// <summary>
        /// LoadQN sets this to true every time it runs.
        /// </summary>
        protected bool IsLoadedQN = false;

        /// <summary>
        /// Page_Load calls this only on the first, non-postback request. hlPregrading is left out
        /// here because its caption depends on the loaded data.
        /// </summary>
        protected void LoadResources()
        {
            this.hlKOKriteria.Text = GetLocalizedString("BaseCTInfo_hlKOKriteria");
            this.hlLimitKalkulacka.Text = GetLocalizedString("BaseCTInfo_hlLimitKalkulacka");
            this.hlPrilohy.Text = GetLocalizedString("BaseCTInfo_hlPrilohy");
            this.hlRedFlags.Text = GetLocalizedString("BaseCTInfo_hlRedFlags");
            this.hlTypAnalyzy.Text = GetLocalizedString("BaseCTInfo_hlTypAnalyzy");
            this.hlTypProcesu.Text = GetLocalizedString("BaseCTInfo_hlTypProcesu");
            this.hlUcetniData.Text = GetLocalizedString("BaseCTInfo_hlUcetniData");
            this.hlZadost.Text = GetLocalizedString("BaseCTInfo_hlZadost");
            this.hlZakladniInformace.Text = GetLocalizedString("BaseCTInfo_hlZakladniInformace");
            this.lblPopisTransakce.Text = GetLocalizedString("BaseCTInfo_lblPopisTransakce");
            this.btnCancel.Text = GetLocalizedString("Btn_Cancel");
            this.btnSave.Text = GetLocalizedString("Btn_Save");
            this.btnModify.Text = GetLocalizedString("Btn_Modify");
            this.btnCT.Text = GetLocalizedString("Btn_CT");
            this.btnRequest.Text = GetLocalizedString("Btn_ShowRequest");
        }

        /// <summary>
        /// Returns the IdFolder query string value as a number, or 0 when the parameter is absent.
        /// For example, ?IdFolder=42 yields 42. A non-numeric value makes Convert.ToInt64 throw a
        /// FormatException.
        /// </summary>
        public long IdFolder
        {
            get
            {
                if (Request.QueryString["IdFolder"] != null)
                {
                    return Convert.ToInt64(Request.QueryString["IdFolder"]);
                }
                return 0;
            }
        }

        /// <summary>
        /// The resource texts are set once. The questionnaire rows are rebuilt on every request
        /// while the control is visible, because LoadQN adds plain LiteralControls that must be
        /// recreated after each postback.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadResources();
            }
            if (this.Visible)
            {
                LoadQN();
            }
            // Registering btnRequest as a postback control makes its click a full-page postback
            // instead of a partial one, so the redirect to the file in btnRequest_Click runs as a
            // normal request.
            ScriptManager.GetCurrent(this.Page).RegisterPostBackControl(this.btnRequest);
        }

        /// <summary>
        /// Copies the stored description into the text box before the base binding runs.
        /// </summary>
        public override void Bind()
        {
            this.mbPopisTransakce.Text = Instance.TransactionDescription;
            base.Bind();
        }

        /// <summary>
        /// When the box reports OverMaxLength, only the first MaxLength characters are stored. For
        /// example, with MaxLength 500 and 620 typed characters, the first 500 are kept. Otherwise
        /// the text is stored as typed.
        /// </summary>
        public override void UpdateData()
        {
            if ( this.mbPopisTransakce.OverMaxLength )
            {
                Instance.TransactionDescription = this.mbPopisTransakce.Text.Substring(0,this.mbPopisTransakce.MaxLength);
            }
            else
            {
                Instance.TransactionDescription = this.mbPopisTransakce.Text;
            }
            base.UpdateData();
        }

        /// <summary>
        /// Replaces Instance with the header fetched for IdDocument. Save calls this first, so
        /// UpdateData writes onto a fresh copy rather than onto the state from an earlier request.
        /// </summary>
        protected override void LoadData()
        {
            this.Instance = AnalysisBll.GetAnalysisHeaderByDocumentId(this.IdDocument);
        }

        /// <summary>
        /// CanModify must be set before Mode is read, because Mode returns ReadOnly whenever
        /// CanModify is false. LoadQN may run again here after Page_Load has run it; the Clear at
        /// its start keeps the rows from being duplicated.
        /// </summary>
        public void FirstShow( bool canModify)
        {
            this.CanModify = canModify;
            LoadForm();
            LoadCTInfo(false);
            LoadQN();
            if (this.Mode == ControlMode.ReadOnly)
            {
                SetDefaultButtons();
            }
            else
            {
                SetEditableMode();
            }
        }

        /// <summary>
        /// Builds one table row per questionnaire section of the active credit tool document. Each
        /// row holds a link that opens a popup and the completeness text from GetCTInfoState.
        /// </summary>
        protected void LoadQN()
        {
            // Removes the rows from any earlier call on the same request, so that repeated calls
            // do not stack rows.
            phQn.Controls.Clear();
            this.IsLoadedQN = true;

            long ctIdDocument = CT.GetActiveCTIdDocument(Folder.IdFolderCreditTool);

            // For the SIMPLE process the whole block is hidden and no rows are added, so phQn
            // stays empty.
            if (Folder.AnalysisProcess == "SIMPLE")
                phMainQN.Visible = false;
            else
            {
                // Either object may be null. bzInfo gates the ESSK row and bInfo gates the DFU
                // row.
                Businessinfo bInfo = BusinessInfoBll.GetByDocumentId(ctIdDocument);
                BasicInfo bzInfo = BasicInfoBll.GetByIdDocument(ctIdDocument);
                    phMainQN.Visible = true;

                    // When onlyFX is true, the Branch, ESSK, FinInstitutions, JZ and
                    // FinSituationFuture rows are dropped. Structure, Management, Customers and
                    // Suppliers are added in every non-SIMPLE case.
                    bool onlyFX = LimitsCalculationBll.IsOnlyFXlimit(ctIdDocument);

                    // albg flips after each row that is added, so row classes alternate even when
                    // rows are skipped. For example, with onlyFX true the rows are Structure
                    // griditem, Management gridaltitem, Customers griditem, Suppliers gridaltitem,
                    // then DFU griditem if it is shown.
                    bool albg = false;

                    if (!onlyFX)
                    {
                        // The anchor's href is "#" and the navigation comes from the onclick
                        // script returned by GetCTInfoUrl, which ends with "return false".
                        phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                           albg ? "gridaltitem" : "griditem",
                           GetCTInfoUrl(ctIdDocument, this.Folder.ID, "Branch"),
                           GetLocalizedString("BaseCTInfo_CTQN_Branch"),
                           GetCTInfoState(ctIdDocument, "Branch")
                       )));

                        albg = !albg;
                    }

                    // The page name and the state key differ: the page is ProprietaryStructure
                    // with tab "vs", while completeness is checked under the key "Struktura".
                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                           albg ? "gridaltitem" : "griditem",
                           GetCTInfoUrl(ctIdDocument, this.Folder.ID, "ProprietaryStructure", "vs"),
                           GetLocalizedString("BaseCTInfo_CTQN_ProprietaryStructure"),
                           GetCTInfoState(ctIdDocument, "Struktura")
                       )));

                    albg = !albg;

                    // Isgcc is nullable, and GetValueOrDefault turns null into false, so a missing
                    // flag hides the ESSK row.
                    if (bzInfo != null && bzInfo.Isgcc.GetValueOrDefault() && !onlyFX)
                    {
                        phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                           albg ? "gridaltitem" : "griditem",
                           GetCTInfoUrl(ctIdDocument, this.Folder.ID, "ProprietaryStructure", "essk"),
                           GetLocalizedString("BaseCTInfo_CTQN_ProprietaryStructureESSK"),
                           GetCTInfoState(ctIdDocument, "ESSK")
                       )));

                        albg = !albg;
                    }

                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                            albg ? "gridaltitem" : "griditem",
                                            GetCTInfoUrl(ctIdDocument, this.Folder.ID, "Management"),
                                            GetLocalizedString("BaseCTInfo_CTQN_Management"),
                                            GetCTInfoState(ctIdDocument, "Management")
                                        )));

                    albg = !albg;


                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                            albg ? "gridaltitem" : "griditem",
                                            GetCTInfoUrl(ctIdDocument, this.Folder.ID, "Customers"),
                                            GetLocalizedString("BaseCTInfo_CTQN_Customers"),
                                            GetCTInfoState(ctIdDocument, "Customers")
                                        )));

                    albg = !albg;

                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                            albg ? "gridaltitem" : "griditem",
                                            GetCTInfoUrl(ctIdDocument, this.Folder.ID, "Suppliers"),
                                            GetLocalizedString("BaseCTInfo_CTQN_Suppliers"),
                                            GetCTInfoState(ctIdDocument, "Suppliers")
                                        )));

                    albg = !albg;

                if (!onlyFX)
                {
                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                            albg ? "gridaltitem" : "griditem",
                                            GetCTInfoUrl(ctIdDocument, this.Folder.ID, "FinInstitutions"),
                                            GetLocalizedString("BaseCTInfo_CTQN_FinInstitutions"),
                                            GetCTInfoState(ctIdDocument, "FinInstitutions")
                                        )));

                    albg = !albg;
                }

                    // The DFU row is hidden only when bInfo is null, or when Czkonly is true and
                    // onlyFX is also true. In every other case it is shown.
                    if (bInfo != null)
                    {
                        if (!bInfo.Czkonly.GetValueOrDefault() || !onlyFX)
                        {
                            phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                        albg ? "gridaltitem" : "griditem",
                                        GetCTInfoUrl(ctIdDocument, this.Folder.ID, "FinSituationActual", "dfu"),
                                        GetLocalizedString("BaseCTInfo_CTQN_FinSituationActualDFU"),
                                        GetCTInfoState(ctIdDocument, "FinancniUdaje")
                                    )));

                            albg = !albg;
                        }
                    }

                // These two rows share the onlyFX gate. The JZ row opens the same
                // FinSituationActual page as DFU, but with tab "jz".
                if (!onlyFX)
                {
                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                           albg ? "gridaltitem" : "griditem",
                           GetCTInfoUrl(ctIdDocument, this.Folder.ID, "FinSituationActual", "jz"),
                           GetLocalizedString("BaseCTInfo_CTQN_FinSituationActualJZ"),
                           GetCTInfoState(ctIdDocument, "JineZavazky")
                       )));

                    albg = !albg;

                    phQn.Controls.Add(new LiteralControl(String.Format("<tr class=\"{0}\"><td><a href=\"#\" onclick=\"{1}\">{2}</a></td><td>{3}</td></tr>",
                                            albg ? "gridaltitem" : "griditem",
                                            GetCTInfoUrl(ctIdDocument, this.Folder.ID, "FinSituationFuture"),
                                            GetLocalizedString("BaseCTInfo_CTQN_FinSituationFuture"),
                                            GetCTInfoState(ctIdDocument, "FinSituationFuture")
                                        )));

                    albg = !albg;
                }
            }
        }

        /// <summary>
        /// Maps a section key to its CTInfoBll validator and returns the localized Complete or
        /// Incomplete text. The keys must match exactly the strings passed from LoadQN.
        /// </summary>
        protected string GetCTInfoState(long documentId, string qn)
        {
            switch (qn)
            {
                case "Branch":
                    if ( CTInfoBll.IsValidBranch(documentId) )
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "Customers":
                    if ( CTInfoBll.IsValidCustomers( documentId) )
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "JineZavazky":
                    if ( CTInfoBll.IsValidJineZavazky( documentId) )
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "FinancniUdaje":
                    if (CTInfoBll.IsValidFinancniUdaje(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "FinInstitutions":
                    if (CTInfoBll.IsValidFinInstitutions(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "Management":
                    if (CTInfoBll.IsValidManagement(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "Suppliers":
                    if (CTInfoBll.IsValidSuppliers(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "FinSituationFuture":
                    if (CTInfoBll.IsValidFinSituationFuture(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "Struktura":
                    if (CTInfoBll.IsValidStruktura(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");

                case "ESSK":
                    if (CTInfoBll.IsValidESSK(documentId))
                        return GetLocalizedString("BaseCTInfo_CTQNState_Complete");
                    return GetLocalizedString("BaseCTInfo_CTQNState_Incomplete");
                // An unknown key gives an empty string, so a misspelled key leaves the state cell
                // blank instead of raising an error.
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Fills the hyperlinks and all status and audit labels from the active credit tool
        /// document. With onlyQN true, only the two button CommandArguments are set. When the
        /// folder is not loaded or no active document exists (id 0 or less), nothing is set and the
        /// labels keep their previous values.
        /// </summary>
        protected void LoadCTInfo(bool onlyQN)
        {
            if (this.Folder.IsLoaded)
            {
                //Folder nactu a budu pracovat s posledni verzi CT
                long ctIdDocument = CT.GetActiveCTIdDocument(this.Folder.IdFolderCreditTool);

                if (ctIdDocument > 0)
                {
                    // btnRequest_Click parses this document id back with Convert.ToInt64. btnCT
                    // gets the credit tool folder id instead.
                    btnRequest.CommandArgument = ctIdDocument.ToString();
                    btnCT.CommandArgument = this.Folder.IdFolderCreditTool.ToString();

                    if (!onlyQN)
                    {
                        //Zakladni informace
                        BasicInfo bInfo = BasicInfoBll.GetByIdDocument(ctIdDocument);
                        // Every hyperlink target and all four questionnaire sections are set only
                        // inside this block. Without basic info they stay empty, including
                        // hlZakladniInformace.NavigateUrl, which btnCT_Click redirects to.
                        if (bInfo != null)
                        {
                            this.lblZakladniInformace_Vlozeno.Text = bInfo.Created.GetValueForTextBox();
                            this.lblZakladniInformace_Vlozil.Text = bInfo.Createdby;
                            this.lblZakladniInformace_Zmeneno.Text = bInfo.Modifydate.GetValueForTextBox();
                            this.lblZakladniInformace_Zmenil.Text = bInfo.Modifyby;

                            // The rating type "RAT" selects the rating caption and link. Any other
                            // value, including null, selects pregrading.
                            bool isPregradingRating = bInfo.Ratingtype == "RAT" ? true : false;

                            this.hlKOKriteria.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlKOCriteria", null);
                            this.hlLimitKalkulacka.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlLimitCalculator", "ctrlLimitCalculatorLimits");

                            // %s is replaced by the season here, and %r by the rating only in the
                            // rating branch. For example, the text "Rating %r for %s" with Season
                            // "S1" and Rating "B" becomes "Rating B for S1". The pregrading branch
                            // does not use this text.
                            string text = GetLocalizedString("BaseCTInfo_RatingText").Replace("%s", bInfo.Season);

                            if (isPregradingRating)
                            {
                                this.hlPregrading.Text = GetLocalizedString("BaseCTInfo_hlRating");
                                this.hlPregrading.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlAccountsLoans", null);
                                this.lblPregrading_Stav.Text = text.Replace("%r", bInfo.Rating);
                            }
                            else
                            {
                                // The pregrading state is the summary mark of the full
                                // calculation, or empty when no calculation exists.
                                PregradingCalculation preg = PregradingCalculationBll.GetFullByIdDocument(ctIdDocument);
                                this.lblPregrading_Stav.Text = preg != null ? preg.PregradingSummaryMark : String.Empty;
                                this.hlPregrading.Text = GetLocalizedString("BaseCTInfo_hlPregrading");
                                this.hlPregrading.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlPregrading", "ctrlCalculation");
                            }

                            // The pregrading audit labels come from the ZavazkyPohledavky record,
                            // not from the pregrading calculation.
                            ZavazkyPohledavky zp = ZavazkyPohledavkyBll.GetByIdDocument(ctIdDocument);

                            if (zp != null)
                            {
                                this.lblPregrading_Vlozeno.Text = zp.Created.GetValueForTextBox();
                                this.lblPregrading_Vlozil.Text = zp.CreatedBy;
                                this.lblPregrading_Zmeneno.Text = zp.Modified.GetValueForTextBox();
                                this.lblPregrading_Zmenil.Text = zp.ModifiedBy;
                            }

                            this.hlPrilohy.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlRequest", "ctrlAttachments");
                            this.hlRedFlags.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlRedFlags", null);
                            this.hlTypAnalyzy.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlAnalyzeSegmentation", null);
                            this.hlTypProcesu.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlSegmentation", null);
                            this.hlUcetniData.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlAccountingData", null);
                            this.hlZadost.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlRequest", "ctrlExportImport");
                            this.hlZakladniInformace.NavigateUrl = GetCTUrl(this.Folder.IdFolderCreditTool, "ctrlBasicData", "ctrlBasicInfo");

                            // Each of the four blocks below reads a questionnaire of a given type
                            // for the document, puts its Valuationdescription into the _Stav
                            // label, and takes the creation and modification audit from its
                            // questionnaire audit record.
                            var qnInfo = NORSATIX.Isor.Dotazniky.Bll.QuestionnaireBll.GetOrCreateForDocument(ctIdDocument, "CTProcessingSegmentation");
                            var auditInfo = NORSATIX.Isor.Dotazniky.Bll.QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qnInfo.Idquestionnaire);

                            this.lblTypProcesu_Stav.Text = qnInfo.Valuationdescription;
                            this.lblTypProcesu_Vlozeno.Text = auditInfo.Created.GetValueForTextBox();
                            this.lblTypProcesu_Vlozil.Text = auditInfo.CreatedBy;
                            this.lblTypProcesu_Zmeneno.Text = auditInfo.Modified.GetValueForTextBox();
                            this.lblTypProcesu_Zmenil.Text = auditInfo.ModifiedBy;

                            qnInfo = QuestionnaireBll.GetOrCreateForDocument(ctIdDocument, "CTKOCriteriaAfter");
                            auditInfo = QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qnInfo.Idquestionnaire);

                            this.lblKOKriteria_Stav.Text = qnInfo.Valuationdescription;
                            this.lblKOKriteria_Vlozeno.Text = auditInfo.Created.GetValueForTextBox();
                            this.lblKOKriteria_Vlozil.Text = auditInfo.CreatedBy;
                            this.lblKOKriteria_Zmeneno.Text = auditInfo.Modified.GetValueForTextBox();
                            this.lblKOKriteria_Zmenil.Text = auditInfo.ModifiedBy;

                            qnInfo = QuestionnaireBll.GetOrCreateForDocument(ctIdDocument, "CTRedFlags");
                            auditInfo = QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qnInfo.Idquestionnaire);

                            this.lblRedFlags_Stav.Text = qnInfo.Valuationdescription;
                            this.lblRedFlags_Vlozeno.Text = auditInfo.Created.GetValueForTextBox();
                            this.lblRedFlags_Vlozil.Text = auditInfo.CreatedBy;
                            this.lblRedFlags_Zmeneno.Text = auditInfo.Modified.GetValueForTextBox();
                            this.lblRedFlags_Zmenil.Text = auditInfo.ModifiedBy;


                            qnInfo = QuestionnaireBll.GetOrCreateForDocument(ctIdDocument, "CTSegmentationAnalyze");
                            auditInfo = QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qnInfo.Idquestionnaire);

                            this.lblTypAnalyzy_Stav.Text = qnInfo.Valuationdescription;
                            this.lblTypAnalyzy_Vlozeno.Text = auditInfo.Created.GetValueForTextBox();
                            this.lblTypAnalyzy_Vlozil.Text = auditInfo.CreatedBy;
                            this.lblTypAnalyzy_Zmeneno.Text = auditInfo.Modified.GetValueForTextBox();
                            this.lblTypAnalyzy_Zmenil.Text = auditInfo.ModifiedBy;
                        }

                        // The limit data is read outside the basic-info block. It fills the state
                        // text here and is compared with the business info further down.
                        Limitcalculatordata limit = LimitCalculatorDataBll.GetByDocumentId(ctIdDocument);
                        if (limit != null)
                        {
                            // The localized template gets %a replaced by Firstcomp and %b replaced
                            // by Secondcomp.
                            this.lblLimitKalkulacka_Stav.Text = GetLocalizedString("BaseCTInfo_LimitKalkulackaText").Replace("%a", limit.Firstcomp).Replace("%b", limit.Secondcomp);
                        }

                        //ucetni data
                        UcetniDataHlavicka ucHlavicka = UcetniDataBll.GetFullUcetniDataHlavickaWithRelations(ctIdDocument);
                        if (ucHlavicka != null)
                        {
                            this.lblUcetniData_Vlozeno.Text = ucHlavicka.Created.GetValueForTextBox();
                            this.lblUcetniData_Vlozit.Text = ucHlavicka.CreatedBy;
                            this.lblUcetniData_Zmeneno.Text = ucHlavicka.Modified.GetValueForTextBox();
                            this.lblUcetniData_Zmenil.Text = ucHlavicka.ModifiedBy;

                            // bInfo is null when no basic info exists. That case, like an empty
                            // Season, shows the "not selected" text instead of the statement list.
                            if (bInfo == null || String.IsNullOrEmpty(bInfo.Season))
                            {
                                this.lblUcetniData_Stav.Text = GetLocalizedString("BaseCTInfo_UcetniDataNevybrana");
                            }
                            else
                            {
                                // Builds HTML: a heading, then one line per statement with Sezonni
                                // "N" in the form " - month/year - month/year" taken from the
                                // RcbSeason dates. A second heading and the "Y" statements follow
                                // only when both Sezonost and ProvozniFi are "1". Statements with
                                // any other Sezonni value are not listed.
                                List<UcetniDataVykazy> vykazy = UcetniDataBll.GetUcetniDataVykazyByIdDocumentWithRcbRelations(ctIdDocument);
                                StringBuilder sb = new StringBuilder();

                                sb.AppendFormat("{0}<br />", GetLocalizedString("BaseCTInfo_UcetniDataCeloroky"));

                                foreach (var item in vykazy)
                                {
                                    if (item.Sezonni == "N")
                                    {
                                        sb.AppendFormat("&nbsp;-&nbsp{0}/{1}&nbsp-&nbsp;{2}/{3}<br />", item.RcbSeasonFrom.Month, item.RcbSeasonFrom.Year, item.RcbSeasonTo.Month, item.RcbSeasonTo.Year);
                                    }
                                }

                                if (ucHlavicka.Sezonost == "1" && ucHlavicka.ProvozniFi == "1")
                                {
                                    sb.AppendFormat("{0}<br />", GetLocalizedString("BaseCTInfo_UcetniDataSezonni"));

                                    foreach (var item in vykazy)
                                    {
                                        if (item.Sezonni == "Y")
                                        {
                                            sb.AppendFormat("&nbsp;-&nbsp{0}/{1}&nbsp-&nbsp;{2}/{3}<br />", item.RcbSeasonFrom.Month, item.RcbSeasonFrom.Year, item.RcbSeasonTo.Month, item.RcbSeasonTo.Year);
                                        }
                                    }
                                }

                                this.lblUcetniData_Stav.Text = sb.ToString();
                            }
                        }

                        //limitni kalkulacka
                        Businessinfo busInfo = BusinessInfoBll.GetByDocumentId(ctIdDocument);

                        // The limit calculator audit merges two records. The earlier creation and
                        // the later modification are shown. Because both comparisons are strict, a
                        // tie shows the limit record.
                        if (busInfo != null && limit != null)
                        {
                            if (busInfo.Created < limit.Created)
                            {
                                this.lblLimitKalkulacka_Vlozeno.Text = busInfo.Created.GetValueForTextBox();
                                this.lblLimitKalkulacka_Vlozil.Text = busInfo.Createdby;
                            }
                            else
                            {
                                this.lblLimitKalkulacka_Vlozeno.Text = limit.Created.GetValueForTextBox();
                                this.lblLimitKalkulacka_Vlozil.Text = limit.Createdby;
                            }

                            if (busInfo.Modifydate > limit.Modifydate)
                            {
                                this.lblLimitKalkulacka_Zmeneno.Text = busInfo.Modifydate.GetValueForTextBox();
                                this.lblLimitKalkulacka_Zmenil.Text = busInfo.Modifyby;
                            }
                            else
                            {
                                this.lblLimitKalkulacka_Zmeneno.Text = limit.Modifydate.GetValueForTextBox();
                                this.lblLimitKalkulacka_Zmenil.Text = limit.Modifyby;
                            }

                        }

                        //zadost
                        ZadProhlaseni zadProhl = ZadProhlaseniBll.GetByIdDocument(ctIdDocument);

                        if (zadProhl != null)
                        {
                            this.lblZadost_Vlozeno.Text = zadProhl.Created.GetValueForTextBox();
                            this.lblZadost_Vlozil.Text = zadProhl.CreatedBy;
                            this.lblZadost_Zmeneno.Text = zadProhl.Modified.GetValueForTextBox();
                            this.lblZadost_Zmenil.Text = zadProhl.ModifiedBy;
                        }

                        // The Zadost state shows only whether an import file exists for the
                        // document. The audit labels above come from ZadProhlaseni.
                        bool existImportFile = CreditTool.Bll.ExportImportBll.ExistImportFile(ctIdDocument);

                        if (existImportFile)
                        {
                            this.lblZadost_Stav.Text = GetLocalizedString("BaseCTInfo_ZadostJeImportovana");
                        }
                        else
                        {
                            this.lblZadost_Stav.Text = GetLocalizedString("BaseCTInfo_ZadostNeniImportovana");
                        }

                        //prilohy - seznam    
                        ZadSeznamPriloh priloh = ZadPrilohyBll.GetSeznam(ctIdDocument);

                        // The attachment list uses the Edited and EditedBy fields for the
                        // modification labels.
                        if (priloh != null)
                        {
                            this.lblPrilohy_Vlozeno.Text = priloh.Created.GetValueForTextBox();
                            this.lblPrilohy_Vlozil.Text = priloh.CreatedBy;
                            this.lblPrilohy_Zmeneno.Text = priloh.Edited.GetValueForTextBox();
                            this.lblPrilohy_Zmenil.Text = priloh.EditedBy;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns JavaScript for an onclick attribute, not a URL. It opens the CTInfo page in a
        /// window named 'ctinfo', so later clicks reuse that window. For example, "Management" with
        /// document 15 and folder 7 opens
        /// app/CreditAnalysis/CTInfo/Management.aspx?IdDocument=15&amp;IdFolder=7.
        /// </summary>
        protected string GetCTInfoUrl(long documentId, long folderId, string urlPart)
        {
            string url = Util.AppPathWithSlash();

            string onClick = String.Format("window.open('{0}app/CreditAnalysis/CTInfo/{1}.aspx?IdDocument={2}&IdFolder={3}', 'ctinfo', 'width=850,height=650,resizable=yes,scrollbars=yes,top=70,left=70'); return false;", url, urlPart, documentId, folderId);

            return onClick;
        }

        /// <summary>
        /// Same as the overload above, with the tab value appended as &amp;tab= to select a tab in
        /// the popup page.
        /// </summary>
        protected string GetCTInfoUrl(long documentId, long folderId, string urlPart, string tab)
        {
            string url = Util.AppPathWithSlash();

            string onClick = String.Format("window.open('{0}app/CreditAnalysis/CTInfo/{1}.aspx?IdDocument={2}&IdFolder={3}&tab={4}', 'ctinfo', 'width=850,height=650,resizable=yes,scrollbars=yes,top=70,left=70'); return false;", url, urlPart, documentId, folderId, tab);

            return onClick;
        }

        /// <summary>
        /// Builds a MainFrame.aspx link to the credit tool folder detail, with IdTab RCB and the
        /// given CTTab. CTSubTab is added only when subTab is not null. The id passed in becomes
        /// the IdFolder parameter.
        /// </summary>
        protected string GetCTUrl(long id, string tab, string subTab)
        {

            string s = String.Format("{0}app/MainFrame.aspx?", Util.AppPathWithSlash());

            AppUrlParameters param = new AppUrlParameters();

            param.AddParameter("IdFolder", id.ToString());
            param.PgUrl = "CreditTool/CT_Detail_Slozka.ascx";
            param.AddParameter("IdTab", "RCB");
            param.AddParameter("CTTab", tab);
            if (subTab != null)
            {
                param.AddParameter("CTSubTab", subTab);
            }

            return s + param.GetUrlParamString(false);
        }

        public void SaveCurrentForm()
        {
            this.Save();
        }

        /// <summary>
        /// The order matters: the header is reloaded, the description from the text box is applied,
        /// the header is saved with the current user id, and only then does the base Save run.
        /// </summary>
        public override void Save()
        {
            this.LoadData();
            this.UpdateData();
            AnalysisEventBll.SaveHeader(this.Instance, this.CurrentIdUser);
            base.Save();
        }

        /// <summary>
        /// Mode depends on this property. It is null when the nearest parent UserControl does not
        /// implement IChangeableModeControl.
        /// </summary>
        public IChangeableModeControl ParentModeControl { get { return this.FindFirstParentOfType<UserControl>() as IChangeableModeControl; } }

        /// <summary>
        /// Without CanModify the getter returns ReadOnly whatever the parent's mode is. The setter
        /// forwards to the parent whether or not CanModify is set.
        /// </summary>
        public ControlMode Mode
        {
            get
            {
                if (CanModify)
                {
                    return ParentModeControl.Mode;
                }
                return ControlMode.ReadOnly;
            }
            set
            {
                ParentModeControl.Mode = value;
            }
        }

        protected void btnModify_Click(object sender, EventArgs e)
        {
            this.ProcessChange();
        }

        /// <summary>
        /// Saves the form, then returns to read-only mode with the default buttons and a reloaded
        /// form.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            this.ProcessSave();
            this.ProcessBack();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.ProcessBack();
        }

        public void ProcessSave()
        {
            this.SaveCurrentForm();
        }

        /// <summary>
        /// Mode is switched before LoadForm runs, so the form reloads in the new mode.
        /// </summary>
        public void ProcessBack()
        {
            this.Mode = ControlMode.ReadOnly;
            this.SetDefaultButtons();
            this.LoadForm();
        }

        public void ProcessChange()
        {
            this.Mode = ControlMode.Edit;
            this.SetEditButtons();
            this.LoadForm();
        }

        /// <summary>
        /// Modify is offered only when CanModify is set. Save and Cancel are hidden outside edit
        /// mode.
        /// </summary>
        public void SetDefaultButtons()
        {
            this.btnModify.Visible = this.CanModify;
            this.btnCancel.Visible = this.btnSave.Visible = false;
        }

        public void SetEditButtons()
        {
            this.btnModify.Visible = false;
            this.btnCancel.Visible = this.btnSave.Visible = true;
        }

        /// <summary>
        /// The parameterless form grants modification rights.
        /// </summary>
        public void FirstShow()
        {
            FirstShow(true);
        }

        /// <summary>
        /// Kept in ViewState so that it survives postbacks. It is false until FirstShow sets it.
        /// </summary>
        public bool CanModify
        {
            get
            {
                if (this.ViewState["CanModify"] != null)
                {
                    return (bool)this.ViewState["CanModify"];
                }
                return false;
            }
            set
            {
                this.ViewState["CanModify"] = value;
            }
        }

        protected void btnCT_Click(object sender, EventArgs e)
        {
            // Passing false to Response.Redirect lets the current request finish instead of ending
            // it at once.
            Response.Redirect(this.hlZakladniInformace.NavigateUrl, false);
        }

        protected void btnRequest_Click(object sender, EventArgs e)
        {
            // Looks up the import of type ZadostPoskytnutiUveru for the document id stored in
            // CommandArgument by LoadCTInfo. When no import exists, the click does nothing.
            ExportImport import = ExportImportBll.GetImportByIdDocument(Convert.ToInt64(this.btnRequest.CommandArgument), TypDokumentu.ZadostPoskytnutiUveru);

            if (import != null)
            {
                Response.Redirect("~/app/CreditTool/ShowFile.ashx?IdFile=" + import.IdFilestore.ToString(),false);
            }
        }
    }
}
