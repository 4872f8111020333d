using System.Xml.Serialization;

namespace NORSATIX.Isor.Integration.ESB.LOA_00004 {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0", IsNullable=false)]
public class crtOverdraftAccountRequest {
    
    private crtOverdraftAccountRequestCustomer customerField;
    
    private crtOverdraftAccountRequestOverDraftAccountId overDraftAccountIdField;
    
    private crtOverdraftAccountRequestOverDraftAccountGeneralInfo overDraftAccountGeneralInfoField;
    
    private crtOverdraftAccountRequestRelatedPartyRecord[] relatedPartyRecordsField;
    
    private crtOverdraftAccountRequestAccountLimits accountLimitsField;
    
    private crtOverdraftAccountRequestInterestCreditAccountId interestCreditAccountIdField;
    
    private string interestDrawingAccountFlagField;
    
    private crtOverdraftAccountRequestInterestDrawingAccountId interestDrawingAccountIdField;
    
    private string criteriaSolIdField;
    
    private System.DateTime commitFeeStartDateField;
    
    private crtOverdraftAccountRequestGeneralDetails generalDetailsField;
    
    private crtOverdraftAccountRequestCustomFee[] customFeesField;
    
    private string criteriaAccountIdSystemGenerationFlagField;
    
    private crtOverdraftAccountRequestInterestDetails interestDetailsField;
    
    private crtOverdraftAccountRequestSchemeDetails schemeDetailsField;
    
    private crtOverdraftAccountRequestRelatedPartyDetail[] relatedPartyDetailsField;
    
    private crtOverdraftAccountRequestOther[] othersField;
    
    private crtOverdraftAccountRequestIntSlab[] intSlabsField;
    
    private string sectorCodeField;
    
    private string subSectorCodeField;
    
    private string accountOccupationCodeField;
    
    private string borrowerCategoryCodeField;
    
    private string purposeOfAdvanceField;
    
    private string modeOfAdvanceField;
    
    private string typeOfAdvanceField;
    
    private string natureOfAdvanceField;
    
    private string guardCoverCodeField;
    
    private string industryTypeField;
    
    private string noDaysForCommitFeesField;
    
    private string productClassField;
    
    private string productGroupField;

    /// <remarks/>
    public crtOverdraftAccountRequestCustomer customer {
        get {
            return this.customerField;
        }
        set {
            this.customerField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestOverDraftAccountId overDraftAccountId {
        get {
            return this.overDraftAccountIdField;
        }
        set {
            this.overDraftAccountIdField = value;
        }
    }

    /// <remarks/>
    public crtOverdraftAccountRequestOverDraftAccountGeneralInfo overDraftAccountGeneralInfo {
        get {
            return this.overDraftAccountGeneralInfoField;
        }
        set {
            this.overDraftAccountGeneralInfoField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("relatedPartyRecord", IsNullable=false)]
    public crtOverdraftAccountRequestRelatedPartyRecord[] relatedPartyRecords {
        get {
            return this.relatedPartyRecordsField;
        }
        set {
            this.relatedPartyRecordsField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestAccountLimits accountLimits {
        get {
            return this.accountLimitsField;
        }
        set {
            this.accountLimitsField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestInterestCreditAccountId interestCreditAccountId {
        get {
            return this.interestCreditAccountIdField;
        }
        set {
            this.interestCreditAccountIdField = value;
        }
    }
    
    /// <remarks/>
    public string interestDrawingAccountFlag {
        get {
            return this.interestDrawingAccountFlagField;
        }
        set {
            this.interestDrawingAccountFlagField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestInterestDrawingAccountId interestDrawingAccountId {
        get {
            return this.interestDrawingAccountIdField;
        }
        set {
            this.interestDrawingAccountIdField = value;
        }
    }
    
    /// <remarks/>
    public string criteriaSolId {
        get {
            return this.criteriaSolIdField;
        }
        set {
            this.criteriaSolIdField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime commitFeeStartDate {
        get {
            return this.commitFeeStartDateField;
        }
        set {
            this.commitFeeStartDateField = value;
        }
    }

    /// <remarks/>
    public crtOverdraftAccountRequestGeneralDetails generalDetails {
        get {
            return this.generalDetailsField;
        }
        set {
            this.generalDetailsField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("customFee", IsNullable=false)]
    public crtOverdraftAccountRequestCustomFee[] customFees {
        get {
            return this.customFeesField;
        }
        set {
            this.customFeesField = value;
        }
    }
    
    /// <remarks/>
    public string criteriaAccountIdSystemGenerationFlag {
        get {
            return this.criteriaAccountIdSystemGenerationFlagField;
        }
        set {
            this.criteriaAccountIdSystemGenerationFlagField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestInterestDetails interestDetails {
        get {
            return this.interestDetailsField;
        }
        set {
            this.interestDetailsField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestSchemeDetails schemeDetails {
        get {
            return this.schemeDetailsField;
        }
        set {
            this.schemeDetailsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("relatedPartyDetail", IsNullable=false)]
    public crtOverdraftAccountRequestRelatedPartyDetail[] relatedPartyDetails {
        get {
            return this.relatedPartyDetailsField;
        }
        set {
            this.relatedPartyDetailsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("other", IsNullable=false)]
    public crtOverdraftAccountRequestOther[] others {
        get {
            return this.othersField;
        }
        set {
            this.othersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute("intSlab", IsNullable=false)]
    public crtOverdraftAccountRequestIntSlab[] intSlabs {
        get {
            return this.intSlabsField;
        }
        set {
            this.intSlabsField = value;
        }
    }
    
    /// <remarks/>
    public string sectorCode {
        get {
            return this.sectorCodeField;
        }
        set {
            this.sectorCodeField = value;
        }
    }
    
    /// <remarks/>
    public string subSectorCode {
        get {
            return this.subSectorCodeField;
        }
        set {
            this.subSectorCodeField = value;
        }
    }
    
    /// <remarks/>
    public string accountOccupationCode {
        get {
            return this.accountOccupationCodeField;
        }
        set {
            this.accountOccupationCodeField = value;
        }
    }
    
    /// <remarks/>
    public string borrowerCategoryCode {
        get {
            return this.borrowerCategoryCodeField;
        }
        set {
            this.borrowerCategoryCodeField = value;
        }
    }
    
    /// <remarks/>
    public string purposeOfAdvance {
        get {
            return this.purposeOfAdvanceField;
        }
        set {
            this.purposeOfAdvanceField = value;
        }
    }
    
    /// <remarks/>
    public string modeOfAdvance {
        get {
            return this.modeOfAdvanceField;
        }
        set {
            this.modeOfAdvanceField = value;
        }
    }
    
    /// <remarks/>
    public string typeOfAdvance {
        get {
            return this.typeOfAdvanceField;
        }
        set {
            this.typeOfAdvanceField = value;
        }
    }
    
    /// <remarks/>
    public string natureOfAdvance {
        get {
            return this.natureOfAdvanceField;
        }
        set {
            this.natureOfAdvanceField = value;
        }
    }
    
    /// <remarks/>
    public string guardCoverCode {
        get {
            return this.guardCoverCodeField;
        }
        set {
            this.guardCoverCodeField = value;
        }
    }
    
    /// <remarks/>
    public string industryType {
        get {
            return this.industryTypeField;
        }
        set {
            this.industryTypeField = value;
        }
    }
    
    /// <remarks/>
    public string noDaysForCommitFees {
        get {
            return this.noDaysForCommitFeesField;
        }
        set {
            this.noDaysForCommitFeesField = value;
        }
    }
    
    /// <remarks/>
    public string ProductClass {
        get {
            return this.productClassField;
        }
        set {
            this.productClassField = value;
        }
    }
    
    /// <remarks/>
    public string ProductGroup {
        get {
            return this.productGroupField;
        }
        set {
            this.productGroupField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestCustomer {
    
    private string customerIdField;
    
    /// <remarks/>
    public string customerId {
        get {
            return this.customerIdField;
        }
        set {
            this.customerIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestOverDraftAccountId {
    
    private string accountIdField;
    
    private crtOverdraftAccountRequestOverDraftAccountIdAccountType accountTypeField;
    
    private string accountCurrencyField;
    
    /// <remarks/>
    public string accountId {
        get {
            return this.accountIdField;
        }
        set {
            this.accountIdField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestOverDraftAccountIdAccountType accountType {
        get {
            return this.accountTypeField;
        }
        set {
            this.accountTypeField = value;
        }
    }
    
    /// <remarks/>
    public string accountCurrency {
        get {
            return this.accountCurrencyField;
        }
        set {
            this.accountCurrencyField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestOverDraftAccountIdAccountType {
    
    private string schemeCodeField;
    
    /// <remarks/>
    public string schemeCode {
        get {
            return this.schemeCodeField;
        }
        set {
            this.schemeCodeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestOverDraftAccountGeneralInfo {
    
    private string accountStatementModeField;
    
    private crtOverdraftAccountRequestOverDraftAccountGeneralInfoAccountStatementFrequency accountStatementFrequencyField;
    
    private System.DateTime accountStatementNextPrintedDateField;
    
    private bool accountStatementNextPrintedDateFieldSpecified;
    
    private string despatchModeField;

    /// <remarks/>
    public string accountStatementMode {
        get {
            return this.accountStatementModeField;
        }
        set {
            this.accountStatementModeField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestOverDraftAccountGeneralInfoAccountStatementFrequency accountStatementFrequency {
        get {
            return this.accountStatementFrequencyField;
        }
        set {
            this.accountStatementFrequencyField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime accountStatementNextPrintedDate {
        get {
            return this.accountStatementNextPrintedDateField;
        }
        set {
            this.accountStatementNextPrintedDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool accountStatementNextPrintedDateSpecified {
        get {
            return this.accountStatementNextPrintedDateFieldSpecified;
        }
        set {
            this.accountStatementNextPrintedDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string despatchMode {
        get {
            return this.despatchModeField;
        }
        set {
            this.despatchModeField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestOverDraftAccountGeneralInfoAccountStatementFrequency {
    
    private string calendarField;
    
    private string typeField;
    
    private string startDateField;
    
    private string weekDayField;
    
    private string weekNumberField;
    
    private string holidayStatusField;

    /// <remarks/>
    public string calendar {
        get {
            return this.calendarField;
        }
        set {
            this.calendarField = value;
        }
    }
    
    /// <remarks/>
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string startDate {
        get {
            return this.startDateField;
        }
        set {
            this.startDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string weekDay {
        get {
            return this.weekDayField;
        }
        set {
            this.weekDayField = value;
        }
    }
    
    /// <remarks/>
    public string weekNumber {
        get {
            return this.weekNumberField;
        }
        set {
            this.weekNumberField = value;
        }
    }
    
    /// <remarks/>
    public string holidayStatus {
        get {
            return this.holidayStatusField;
        }
        set {
            this.holidayStatusField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestRelatedPartyRecord {
    
    private string relatedPartyTypeField;
    
    private string relatedPartyCodeField;
    
    private string recordDeletedFlagField;
    
    private string customerIdField;
    
    /// <remarks/>
    public string relatedPartyType {
        get {
            return this.relatedPartyTypeField;
        }
        set {
            this.relatedPartyTypeField = value;
        }
    }
    
    /// <remarks/>
    public string relatedPartyCode {
        get {
            return this.relatedPartyCodeField;
        }
        set {
            this.relatedPartyCodeField = value;
        }
    }
    
    /// <remarks/>
    public string recordDeletedFlag {
        get {
            return this.recordDeletedFlagField;
        }
        set {
            this.recordDeletedFlagField = value;
        }
    }
    
    /// <remarks/>
    public string customerId {
        get {
            return this.customerIdField;
        }
        set {
            this.customerIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestAccountLimits {
    
    private crtOverdraftAccountRequestAccountLimitsSanctionLimit sanctionLimitField;
    
    private crtOverdraftAccountRequestAccountLimitsDrawingPower drawingPowerField;
    
    private string sanctionReferenceNumberField;
    
    private crtOverdraftAccountRequestAccountLimitsDrawingPowerPercent drawingPowerPercentField;
    
    private string notesField;
    
    private string limitLevelIntFlagField;
    
    private string sanctionLevelField;
    
    private string accountRecallFlagField;
    
    private string sanctionAuthorityField;

    /// <remarks/>
    public crtOverdraftAccountRequestAccountLimitsSanctionLimit sanctionLimit {
        get {
            return this.sanctionLimitField;
        }
        set {
            this.sanctionLimitField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestAccountLimitsDrawingPower drawingPower {
        get {
            return this.drawingPowerField;
        }
        set {
            this.drawingPowerField = value;
        }
    }
    
    /// <remarks/>
    public string sanctionReferenceNumber {
        get {
            return this.sanctionReferenceNumberField;
        }
        set {
            this.sanctionReferenceNumberField = value;
        }
    }
    
    /// <remarks/>
    public crtOverdraftAccountRequestAccountLimitsDrawingPowerPercent drawingPowerPercent {
        get {
            return this.drawingPowerPercentField;
        }
        set {
            this.drawingPowerPercentField = value;
        }
    }
    
    /// <remarks/>
    public string notes {
        get {
            return this.notesField;
        }
        set {
            this.notesField = value;
        }
    }
    
    /// <remarks/>
    public string limitLevelIntFlag {
        get {
            return this.limitLevelIntFlagField;
        }
        set {
            this.limitLevelIntFlagField = value;
        }
    }
    
    /// <remarks/>
    public string sanctionLevel {
        get {
            return this.sanctionLevelField;
        }
        set {
            this.sanctionLevelField = value;
        }
    }
    
    /// <remarks/>
    public string accountRecallFlag {
        get {
            return this.accountRecallFlagField;
        }
        set {
            this.accountRecallFlagField = value;
        }
    }
    
    /// <remarks/>
    public string sanctionAuthority {
        get {
            return this.sanctionAuthorityField;
        }
        set {
            this.sanctionAuthorityField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestAccountLimitsSanctionLimit {
    
    private decimal amountValueField;
    
    private bool amountValueFieldSpecified;
    
    private System.DateTime sanctionDateField;
    
    private System.DateTime documentDateField;
    
    private string drawingPowerIndField;
    
    private string limitIdPrefixField;
    
    private string limitIdSuffixField;
    
    private System.DateTime expiryDateField;

    /// <remarks/>
    public decimal amountValue {
        get {
            return this.amountValueField;
        }
        set {
            this.amountValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool amountValueSpecified {
        get {
            return this.amountValueFieldSpecified;
        }
        set {
            this.amountValueFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime sanctionDate {
        get {
            return this.sanctionDateField;
        }
        set {
            this.sanctionDateField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime documentDate {
        get {
            return this.documentDateField;
        }
        set {
            this.documentDateField = value;
        }
    }
    
    /// <remarks/>
    public string drawingPowerInd {
        get {
            return this.drawingPowerIndField;
        }
        set {
            this.drawingPowerIndField = value;
        }
    }
    
    /// <remarks/>
    public string limitIdPrefix {
        get {
            return this.limitIdPrefixField;
        }
        set {
            this.limitIdPrefixField = value;
        }
    }
    
    /// <remarks/>
    public string limitIdSuffix {
        get {
            return this.limitIdSuffixField;
        }
        set {
            this.limitIdSuffixField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime expiryDate {
        get {
            return this.expiryDateField;
        }
        set {
            this.expiryDateField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestAccountLimitsDrawingPower {
    
    private decimal amountValueField;
    
    private bool amountValueFieldSpecified;

    /// <remarks/>
    public decimal amountValue {
        get {
            return this.amountValueField;
        }
        set {
            this.amountValueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool amountValueSpecified {
        get {
            return this.amountValueFieldSpecified;
        }
        set {
            this.amountValueFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestAccountLimitsDrawingPowerPercent {
    
    private decimal valueField;
    
    private bool valueFieldSpecified;

    /// <remarks/>
    public decimal value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool valueSpecified {
        get {
            return this.valueFieldSpecified;
        }
        set {
            this.valueFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestInterestCreditAccountId {
    
    private string accountIdField;
    
    /// <remarks/>
    public string accountId {
        get {
            return this.accountIdField;
        }
        set {
            this.accountIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestInterestDrawingAccountId {
    
    private string accountIdField;
    
    /// <remarks/>
    public string accountId {
        get {
            return this.accountIdField;
        }
        set {
            this.accountIdField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestGeneralDetails {
    
    private string accountManagerIdField;
    
    private string autoRenewFlagField;
    
    private string accountOpenDateField;
    
    private string chargeLevelCodeField;
    
    private string locationCodeField;
    
    private string accountManagerField;
    
    private string notesField;
    
    private string prefLangCodeField;
    
    private string prefLangNameField;
    
    private decimal contractualCreditTurnoverField;

    /// <remarks/>
    public string accountManagerId {
        get {
            return this.accountManagerIdField;
        }
        set {
            this.accountManagerIdField = value;
        }
    }
    
    /// <remarks/>
    public string autoRenewFlag {
        get {
            return this.autoRenewFlagField;
        }
        set {
            this.autoRenewFlagField = value;
        }
    }
    
    /// <remarks/>
    public string accountOpenDate {
        get {
            return this.accountOpenDateField;
        }
        set {
            this.accountOpenDateField = value;
        }
    }
    
    /// <remarks/>
    public string chargeLevelCode {
        get {
            return this.chargeLevelCodeField;
        }
        set {
            this.chargeLevelCodeField = value;
        }
    }
    
    /// <remarks/>
    public string locationCode {
        get {
            return this.locationCodeField;
        }
        set {
            this.locationCodeField = value;
        }
    }
    
    /// <remarks/>
    public string accountManager {
        get {
            return this.accountManagerField;
        }
        set {
            this.accountManagerField = value;
        }
    }
    
    /// <remarks/>
    public string notes {
        get {
            return this.notesField;
        }
        set {
            this.notesField = value;
        }
    }
    
    /// <remarks/>
    public string prefLangCode {
        get {
            return this.prefLangCodeField;
        }
        set {
            this.prefLangCodeField = value;
        }
    }
    
    /// <remarks/>
    public string prefLangName {
        get {
            return this.prefLangNameField;
        }
        set {
            this.prefLangNameField = value;
        }
    }
    
    /// <remarks/>
    public decimal contractualCreditTurnover {
        get {
            return this.contractualCreditTurnoverField;
        }
        set {
            this.contractualCreditTurnoverField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestCustomFee {
    
    private string eventIdField;
    
    private string collectExactDateField;
    
    private string numberOfDaysDelayField;
    
    private System.DateTime nextCollectDateField;
    
    private bool nextCollectDateFieldSpecified;
    
    private decimal feePercentField;
    
    private bool feePercentFieldSpecified;
    
    private string maxNumberOfAssessmentField;
    
    private string frequencyTypeField;
    
    private string frequencyWeekNumberField;
    
    private string frequencyDayNumberField;
    
    private string frequencyDateField;
    
    private string frequencyHolidayActionField;
    
    private string drawingAccountFeesField;
    
    private string feeCurrencyField;
    
    private System.DateTime valueDateFeeCollectField;
    
    private bool valueDateFeeCollectFieldSpecified;

    /// <remarks/>
    public string eventId {
        get {
            return this.eventIdField;
        }
        set {
            this.eventIdField = value;
        }
    }
    
    /// <remarks/>
    public string collectExactDate {
        get {
            return this.collectExactDateField;
        }
        set {
            this.collectExactDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string numberOfDaysDelay {
        get {
            return this.numberOfDaysDelayField;
        }
        set {
            this.numberOfDaysDelayField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime nextCollectDate {
        get {
            return this.nextCollectDateField;
        }
        set {
            this.nextCollectDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool nextCollectDateSpecified {
        get {
            return this.nextCollectDateFieldSpecified;
        }
        set {
            this.nextCollectDateFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public decimal feePercent {
        get {
            return this.feePercentField;
        }
        set {
            this.feePercentField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool feePercentSpecified {
        get {
            return this.feePercentFieldSpecified;
        }
        set {
            this.feePercentFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string maxNumberOfAssessment {
        get {
            return this.maxNumberOfAssessmentField;
        }
        set {
            this.maxNumberOfAssessmentField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyType {
        get {
            return this.frequencyTypeField;
        }
        set {
            this.frequencyTypeField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyWeekNumber {
        get {
            return this.frequencyWeekNumberField;
        }
        set {
            this.frequencyWeekNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string frequencyDayNumber {
        get {
            return this.frequencyDayNumberField;
        }
        set {
            this.frequencyDayNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string frequencyDate {
        get {
            return this.frequencyDateField;
        }
        set {
            this.frequencyDateField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyHolidayAction {
        get {
            return this.frequencyHolidayActionField;
        }
        set {
            this.frequencyHolidayActionField = value;
        }
    }
    
    /// <remarks/>
    public string drawingAccountFees {
        get {
            return this.drawingAccountFeesField;
        }
        set {
            this.drawingAccountFeesField = value;
        }
    }
    
    /// <remarks/>
    public string feeCurrency {
        get {
            return this.feeCurrencyField;
        }
        set {
            this.feeCurrencyField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime valueDateFeeCollect {
        get {
            return this.valueDateFeeCollectField;
        }
        set {
            this.valueDateFeeCollectField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool valueDateFeeCollectSpecified {
        get {
            return this.valueDateFeeCollectFieldSpecified;
        }
        set {
            this.valueDateFeeCollectFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/coporate/LOA_crtOverdraftAccount/1.0")]
public class crtOverdraftAccountRequestInterestDetails {
    
    private System.DateTime nextIntCalcDateCrField;
    
    private bool nextIntCalcDateCrFieldSpecified;
    
    private System.DateTime nextIntCalcDateDrField;
    
    private bool nextIntCalcDateDrFieldSpecified;
    
    private string intCalcFreqTypeDrField;
    
    private string frequencyWeekNumberField;
    
    private string frequencyWeekDayField;
    
    private string frequencyStartDateField;
    
    private string frequencyHolidayStateField;
    
    private string frequencyCalendarBaseField;

    /// <remarks/>
    public System.DateTime nextIntCalcDateCr {
        get {
            return this.nextIntCalcDateCrField;
        }
        set {
            this.nextIntCalcDateCrField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool nextIntCalcDateCrSpecified {
        get {
            return this.nextIntCalcDateCrFieldSpecified;
        }
        set {
            this.nextIntCalcDateCrFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime nextIntCalcDateDr {
        get {
            return this.nextIntCalcDateDrField;
        }
        set {
            this.nextIntCalcDateDrField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool nextIntCalcDateDrSpecified {
        get {
            return this.nextIntCalcDateDrFieldSpecified;
        }
        set {
            this.nextIntCalcDateDrFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    public string intCalcFreqTypeDr {
        get {
            return this.intCalcFreqTypeDrField;
        }
        set {
            this.intCalcFreqTypeDrField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyWeekNumber {
        get {
            return this.frequencyWeekNumberField;
        }
        set {
            this.frequencyWeekNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string frequencyWeekDay {
        get {
            return this.frequencyWeekDayField;
        }
        set {
            this.frequencyWeekDayField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string frequencyStartDate {
        get {
            return this.frequencyStartDateField;
        }
        set {
            this.frequencyStartDateField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyHolidayState {
        get {
            return this.frequencyHolidayStateField;
        }
        set {
            this.frequencyHolidayStateField = value;
        }
    }
    
    /// <remarks/>
    public string frequencyCalendarBase {
        get {
            return this.frequencyCalendarBaseField;
        }
        set {
            this.frequencyCalendarBaseField = value;
        }
    }
}

}
