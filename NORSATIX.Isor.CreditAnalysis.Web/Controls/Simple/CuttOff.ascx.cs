/*
 * Edits a document's cut-off record: nine criteria, each with a yes/no dropdown, notes and a
 * status text, plus an overall state. Page_Load localizes texts once, and Bind copies Instance
 * into the controls and status fields. Save reloads the record through LoadData, overlays the
 * user's edits with UpdateData, and hands the result to AnalysisEventBll.SaveCutOff together with
 * the current user.
 */
using System;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class CuttOff : CA_EntityForm<CutOff>
    {
        #region Methods

        /// <summary>
        /// Načte jazykové zdroje pro text komponenty
        /// </summary>
        public void LoadResources()
        {
            lblActivityAndFacility.Text = GetLocalizedString("CuttOff_lblActivityAndFacility");
            lblClientStartup.Text = GetLocalizedString("CuttOff_lblClientStartup");
            lblCRUNegativeRecord.Text = GetLocalizedString("CuttOff_lblCRUNegativeRecord");
            lblCuttOff.Text = GetLocalizedString("CuttOff_lblCuttOff");
            lblEquipment.Text = GetLocalizedString("CuttOff_lblEquipment");
            lblFinancingRequest.Text = GetLocalizedString("CuttOff_lblFinancingRequest");
            lblGCCLawConsolidation.Text = GetLocalizedString("CuttOff_lblGCCLawConsolidation");
            lblMemberGCCInstitution.Text = GetLocalizedString("CuttOff_lblMemberGCCInstitution");
            lblRegionalFC.Text = GetLocalizedString("CuttOff_lblRegionalFC");
            lblTradeFinance.Text = GetLocalizedString("CuttOff_lblTradeFinance");

            // Relabels every ExtendedDropDownList found in the control. Each one needs at least
            // three items: index 1 gets the no text and index 2 the yes text, while item 0 keeps
            // its own text. A list with fewer items throws ArgumentOutOfRangeException.
            var ddlList = this.FindControls<ExtendedDropDownList>();
            var yes = GetLocalizedString("DDL_Item_YES");
            var no = GetLocalizedString("DDL_Item_NO");
            foreach (var ddl in ddlList)
            {
                ddl.Items[1].Text = no;
                ddl.Items[2].Text = yes;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadResources();
            }
        }

        /// <summary>
        /// Načte stavové pole: celkový rozhodovací status a stav podkategorie
        /// </summary>
        protected void LoadStatusFields()
        {
            // The criterion status texts come from properties of the loaded record. cmbState comes
            // from its Header, which must be non-null here.
            cmbActivityAndFacility.Text = Instance.ActivityFacilityStatusText;
            cmbClientStartup.Text = Instance.ClientStartUpStatusText;
            cmbCRUNegativeRecord.Text = Instance.CruNegativeStatusText;
            cmbEquipment.Text = Instance.EquipmentStatusText;
            cmbFinancingRequest.Text = Instance.FinancingRequestStatusText;
            cmbGCCLawConsolidation.Text = Instance.GccConsolidationStatusText;
            cmbMemberGCCInstitution.Text = Instance.GccMemberStatusText;
            cmbRegionalFC.Text = Instance.RegionalFcStatusText;
            cmbTradeFinance.Text = Instance.TradeFinanceStatusText;
            cmbState.Text = Instance.Header.CutOffResultText;
        }

        /// <summary>
        ///  Nabind prvky
        /// </summary>
        public override void Bind()
        {
            // The dropdowns take the record's nullable flags as they are, so an unanswered
            // criterion is shown without being turned into yes or no.
            ddlGCCLawConsolidation.SelectedBoolValueNullable = Instance.GccConsolidation;
            tbGCCLawConsolidation.Text = Instance.GccConsolidationCt;
            tbGCCLawConsolidationNote.Text = Instance.GccConsolidationNote;
            ddlMemberGCCInstitution.SelectedBoolValueNullable = Instance.GccMember;
            tbMemberGCCInstitution.Text = Instance.GccMemberCt;
            tbMemberGCCInstitutionNote.Text = Instance.GccMemberNote;
            ddlCRUNegativeRecord.SelectedBoolValueNullable = Instance.CruNegative;
            tbCRUNegativeRecord.Text = Instance.CruNegativeCt;
            tbCRUNegativeRecordNoteCt.Text = Instance.CruNegativeNoteCt;
            tbCRUNegativeRecordNote.Text = Instance.CruNegativeNote;
            ddlTradeFinance.SelectedBoolValueNullable = Instance.TradeFinance;
            tbTradeFinance.Text = Instance.TradeFinanceCt;
            tbTradeFinanceNote.Text = Instance.TradeFinanceNote;
            ddlClientStartup.SelectedBoolValueNullable = Instance.ClientStartUp;
            tbClientStartup.Text = Instance.ClientStartUpCt;
            tbClientStartupNote.Text = Instance.ClientStartUpNote;
            ddlFinancingRequest.SelectedBoolValueNullable = Instance.FinancingRequest;
            tbFinancingRequest.Text = Instance.FinancingRequestCt;
            tbFinancingRequestNote.Text = Instance.FinancingRequestNote;
            ddlRegionalFC.SelectedBoolValueNullable = Instance.RegionalFc;
            tbRegionalFCNote.Text = Instance.RegionalFcNote;
            ddlActivityAndFacility.SelectedBoolValueNullable = Instance.ActivityFacility;
            tbActivityAndFacilityNote.Text = Instance.ActivityFacilityNote;
            ddlEquipment.SelectedBoolValueNullable = Instance.Equipment;
            tbEquipmentNote.Text = Instance.EquipmentNote;

            // Status fields are filled from the same Instance, so they reflect the stored record
            // rather than any unsaved dropdown choice.
            LoadStatusFields();
            base.Bind();
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public override void UpdateData()
        {
            // Writes back only the editable values. The Ct texts and the RegionalFc,
            // ActivityFacility and Equipment flags keep what LoadData read, so edits to those
            // controls are not saved.
            Instance.GccConsolidation = ddlGCCLawConsolidation.SelectedBoolValueNullable;
            Instance.GccConsolidationNote = tbGCCLawConsolidationNote.Text;
            Instance.GccMember = ddlMemberGCCInstitution.SelectedBoolValueNullable;
            Instance.GccMemberNote = tbMemberGCCInstitutionNote.Text;
            Instance.CruNegative = ddlCRUNegativeRecord.SelectedBoolValueNullable;
            Instance.CruNegativeNote = tbCRUNegativeRecordNote.Text;
            Instance.TradeFinance = ddlTradeFinance.SelectedBoolValueNullable;
            Instance.TradeFinanceNote = tbTradeFinanceNote.Text;
            Instance.ClientStartUp = ddlClientStartup.SelectedBoolValueNullable;
            Instance.ClientStartUpNote = tbClientStartupNote.Text;
            Instance.FinancingRequest = ddlFinancingRequest.SelectedBoolValueNullable;
            Instance.FinancingRequestNote = tbFinancingRequestNote.Text;
            Instance.RegionalFcNote = tbRegionalFCNote.Text;
            Instance.ActivityFacilityNote = tbActivityAndFacilityNote.Text;
            Instance.EquipmentNote = tbEquipmentNote.Text;
            base.UpdateData();
        }

        /// <summary>
        /// Načte data do Instance (data se pouze načítají. nevytváří se záznamy v tabulkách)
        /// </summary>
        protected override void LoadData()
        {
            // Replaces Instance with a fresh read for IdDocument, so any unsaved changes on the
            // previous Instance are lost.
            var instance = AnalysisBll.GetCutOffByDocumentId(IdDocument);
            Instance = instance;
            base.LoadData();
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            // Order matters: LoadData must come first so that UpdateData's form values land on the
            // current stored record. Reversed, the reload would discard the user's edits.
            LoadData();
            UpdateData();

            // The record saved is the freshly read one carrying only the values UpdateData copied
            // from the form.
            AnalysisEventBll.SaveCutOff(Instance, CurrentIdUser);

            base.Save();
        }
                   #endregion Methods

    }
}
