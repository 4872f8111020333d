namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class CuttOff
    {
        protected global::System.Web.UI.WebControls.Label lblCuttOff;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbState;
        protected global::System.Web.UI.WebControls.Label lblGCCLawConsolidation;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbGCCLawConsolidation;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlGCCLawConsolidation;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbGCCLawConsolidation;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbGCCLawConsolidationNote;
        protected global::System.Web.UI.WebControls.Label lblMemberGCCInstitution;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMemberGCCInstitution;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlMemberGCCInstitution;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbMemberGCCInstitution;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMemberGCCInstitutionNote;
        protected global::System.Web.UI.WebControls.Label lblCRUNegativeRecord;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCRUNegativeRecord;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlCRUNegativeRecord;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbCRUNegativeRecord;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCRUNegativeRecordNoteCt;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCRUNegativeRecordNote;
        protected global::System.Web.UI.WebControls.Label lblTradeFinance;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTradeFinance;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlTradeFinance;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbTradeFinance;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTradeFinanceNote;
        protected global::System.Web.UI.WebControls.Label lblClientStartup;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbClientStartup;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlClientStartup;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbClientStartup;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbClientStartupNote;
        protected global::System.Web.UI.WebControls.Label lblFinancingRequest;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbFinancingRequest;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlFinancingRequest;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbFinancingRequest;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbFinancingRequestNote;
        protected global::System.Web.UI.WebControls.Label lblRegionalFC;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlRegionalFC;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbRegionalFC;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRegionalFCNote;
        protected global::System.Web.UI.WebControls.Label lblActivityAndFacility;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlActivityAndFacility;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbActivityAndFacility;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbActivityAndFacilityNote;
        protected global::System.Web.UI.WebControls.Label lblEquipment;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlEquipment;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbEquipment;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbEquipmentNote;
    }
}
