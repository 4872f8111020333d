namespace NORSATIX.Isor.Integration.ESB.LIM_00005 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0", IsNullable=false)]
    public partial class setSignedLimitTreeRequest {
        
        private setSignedLimitTreeRequestLimitNodeDetails[] limitNodeDetailsField;
        
        [System.Xml.Serialization.XmlElementAttribute("limitNodeDetails")]
        public setSignedLimitTreeRequestLimitNodeDetails[] limitNodeDetails {
            get {
                return this.limitNodeDetailsField;
            }
            set {
                this.limitNodeDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetails {
        
        private string operationField;
        
        private string sequenceNumberField;
        
        private string originalLimitIdField;
        
        private string originalLimitIdOfParentField;
        
        private string limitPrefixField;
        
        private string limitSuffixField;
        
        private string committedFlagField;
        
        private string currencyField;
        
        private setSignedLimitTreeRequestLimitNodeDetailsCustomerId customerIdField;
        
        private setSignedLimitTreeRequestLimitNodeDetailsDrawingPower drawingPowerField;
        
        private string drawingPowerIndicatorField;
        
        private decimal drawingPowerPercentField;

        private bool drawingPowerPercentFieldSpecified;

        private string limitDescriptionField;
        
        private System.DateTime limitEffectiveDateField;
        
        private bool limitEffectiveDateFieldSpecified;
        
        private System.DateTime limitExpirationDateField;
        
        private bool limitExpirationDateFieldSpecified;
        
        private System.DateTime limitReviewDateField;
        
        private bool limitReviewDateFieldSpecified;
        
        private System.DateTime limitSanctionDateField;
        
        private bool limitSanctionDateFieldSpecified;
        
        private string limitSanctionReferenceField;
        
        private System.DateTime limitSigningDateField;

        private bool limitSigningDateFieldSpecified;

        private string limitTypeField;

        private string parentLimitPrefixField;

        private string parentLimitSuffixField;

        private setSignedLimitTreeRequestLimitNodeDetailsSanctionLimit sanctionLimitField;
        
        private string approvedSignedLimitFlagField;
        
        private string solIdField;
        
        private System.DateTime availibilityDateField;
        
        private bool availibilityDateFieldSpecified;
        
        private System.DateTime renewalDateField;
        
        private bool renewalDateFieldSpecified;
        
        private string feeAccountDrawdownField;
        
        private setSignedLimitTreeRequestLimitNodeDetailsFee[] feesField;
        
        private string freezeLimitField;
        
        private string limitProductTypeField;
        
        private string loanTypeField;
        
        private string approvedLimitIdPrefixField;
        
        private string approvedLimitIdSuffixField;
        
        private string limitNameField;
        
        private string shiftInstallmentFlagField;
        
        private string retailFlagField;
        
        private string accountManagerIdField;
        
        private string deputyAccountManagerIdField;
        
        private string regulatedProductFlagField;
        
        private System.DateTime regulatedProductEndDateField;

        private bool regulatedProductEndDateFieldSpecified;
        
        public string operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        public string originalLimitId {
            get {
                return this.originalLimitIdField;
            }
            set {
                this.originalLimitIdField = value;
            }
        }
        
        public string originalLimitIdOfParent {
            get {
                return this.originalLimitIdOfParentField;
            }
            set {
                this.originalLimitIdOfParentField = value;
            }
        }
        
        public string limitPrefix {
            get {
                return this.limitPrefixField;
            }
            set {
                this.limitPrefixField = value;
            }
        }
        
        public string limitSuffix {
            get {
                return this.limitSuffixField;
            }
            set {
                this.limitSuffixField = value;
            }
        }
        
        public string committedFlag {
            get {
                return this.committedFlagField;
            }
            set {
                this.committedFlagField = value;
            }
        }
        
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public setSignedLimitTreeRequestLimitNodeDetailsCustomerId customerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        public setSignedLimitTreeRequestLimitNodeDetailsDrawingPower drawingPower {
            get {
                return this.drawingPowerField;
            }
            set {
                this.drawingPowerField = value;
            }
        }
        
        public string drawingPowerIndicator {
            get {
                return this.drawingPowerIndicatorField;
            }
            set {
                this.drawingPowerIndicatorField = value;
            }
        }
        
        public decimal drawingPowerPercent {
            get {
                return this.drawingPowerPercentField;
            }
            set {
                this.drawingPowerPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drawingPowerPercentSpecified {
            get {
                return this.drawingPowerPercentFieldSpecified;
            }
            set {
                this.drawingPowerPercentFieldSpecified = value;
            }
        }
        
        public string limitDescription {
            get {
                return this.limitDescriptionField;
            }
            set {
                this.limitDescriptionField = value;
            }
        }
        
        public System.DateTime limitEffectiveDate {
            get {
                return this.limitEffectiveDateField;
            }
            set {
                this.limitEffectiveDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitEffectiveDateSpecified {
            get {
                return this.limitEffectiveDateFieldSpecified;
            }
            set {
                this.limitEffectiveDateFieldSpecified = value;
            }
        }
        
        public System.DateTime limitExpirationDate {
            get {
                return this.limitExpirationDateField;
            }
            set {
                this.limitExpirationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitExpirationDateSpecified {
            get {
                return this.limitExpirationDateFieldSpecified;
            }
            set {
                this.limitExpirationDateFieldSpecified = value;
            }
        }
        
        public System.DateTime limitReviewDate {
            get {
                return this.limitReviewDateField;
            }
            set {
                this.limitReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitReviewDateSpecified {
            get {
                return this.limitReviewDateFieldSpecified;
            }
            set {
                this.limitReviewDateFieldSpecified = value;
            }
        }
        
        public System.DateTime limitSanctionDate {
            get {
                return this.limitSanctionDateField;
            }
            set {
                this.limitSanctionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSanctionDateSpecified {
            get {
                return this.limitSanctionDateFieldSpecified;
            }
            set {
                this.limitSanctionDateFieldSpecified = value;
            }
        }
        
        public string limitSanctionReference {
            get {
                return this.limitSanctionReferenceField;
            }
            set {
                this.limitSanctionReferenceField = value;
            }
        }
        
        public System.DateTime limitSigningDate {
            get {
                return this.limitSigningDateField;
            }
            set {
                this.limitSigningDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitSigningDateSpecified {
            get {
                return this.limitSigningDateFieldSpecified;
            }
            set {
                this.limitSigningDateFieldSpecified = value;
            }
        }
        
        public string limitType {
            get {
                return this.limitTypeField;
            }
            set {
                this.limitTypeField = value;
            }
        }
        
        public string parentLimitPrefix {
            get {
                return this.parentLimitPrefixField;
            }
            set {
                this.parentLimitPrefixField = value;
            }
        }
        
        public string parentLimitSuffix {
            get {
                return this.parentLimitSuffixField;
            }
            set {
                this.parentLimitSuffixField = value;
            }
        }
        
        public setSignedLimitTreeRequestLimitNodeDetailsSanctionLimit sanctionLimit {
            get {
                return this.sanctionLimitField;
            }
            set {
                this.sanctionLimitField = value;
            }
        }
        
        public string approvedSignedLimitFlag {
            get {
                return this.approvedSignedLimitFlagField;
            }
            set {
                this.approvedSignedLimitFlagField = value;
            }
        }
        
        public string solId {
            get {
                return this.solIdField;
            }
            set {
                this.solIdField = value;
            }
        }
        
        public System.DateTime availibilityDate {
            get {
                return this.availibilityDateField;
            }
            set {
                this.availibilityDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool availibilityDateSpecified {
            get {
                return this.availibilityDateFieldSpecified;
            }
            set {
                this.availibilityDateFieldSpecified = value;
            }
        }
        
        public System.DateTime renewalDate {
            get {
                return this.renewalDateField;
            }
            set {
                this.renewalDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool renewalDateSpecified {
            get {
                return this.renewalDateFieldSpecified;
            }
            set {
                this.renewalDateFieldSpecified = value;
            }
        }
        
        public string feeAccountDrawdown {
            get {
                return this.feeAccountDrawdownField;
            }
            set {
                this.feeAccountDrawdownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("fee", IsNullable=false)]
        public setSignedLimitTreeRequestLimitNodeDetailsFee[] fees {
            get {
                return this.feesField;
            }
            set {
                this.feesField = value;
            }
        }
        
        public string freezeLimit {
            get {
                return this.freezeLimitField;
            }
            set {
                this.freezeLimitField = value;
            }
        }
        
        public string limitProductType {
            get {
                return this.limitProductTypeField;
            }
            set {
                this.limitProductTypeField = value;
            }
        }
        
        public string loanType {
            get {
                return this.loanTypeField;
            }
            set {
                this.loanTypeField = value;
            }
        }
        
        public string approvedLimitIdPrefix {
            get {
                return this.approvedLimitIdPrefixField;
            }
            set {
                this.approvedLimitIdPrefixField = value;
            }
        }
        
        public string approvedLimitIdSuffix {
            get {
                return this.approvedLimitIdSuffixField;
            }
            set {
                this.approvedLimitIdSuffixField = value;
            }
        }
        
        public string limitName {
            get {
                return this.limitNameField;
            }
            set {
                this.limitNameField = value;
            }
        }
        
        public string shiftInstallmentFlag {
            get {
                return this.shiftInstallmentFlagField;
            }
            set {
                this.shiftInstallmentFlagField = value;
            }
        }
        
        public string retailFlag {
            get {
                return this.retailFlagField;
            }
            set {
                this.retailFlagField = value;
            }
        }
        
        public string accountManagerId {
            get {
                return this.accountManagerIdField;
            }
            set {
                this.accountManagerIdField = value;
            }
        }
        
        public string deputyAccountManagerId {
            get {
                return this.deputyAccountManagerIdField;
            }
            set {
                this.deputyAccountManagerIdField = value;
            }
        }
        
        public string regulatedProductFlag {
            get {
                return this.regulatedProductFlagField;
            }
            set {
                this.regulatedProductFlagField = value;
            }
        }
        
        public System.DateTime regulatedProductEndDate {
            get {
                return this.regulatedProductEndDateField;
            }
            set {
                this.regulatedProductEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool regulatedProductEndDateSpecified {
            get {
                return this.regulatedProductEndDateFieldSpecified;
            }
            set {
                this.regulatedProductEndDateFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetailsCustomerId {
        
        private string cifIdField;
        
        public string cifId {
            get {
                return this.cifIdField;
            }
            set {
                this.cifIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetailsDrawingPower {
        
        private decimal amountValueField;

        private bool amountValueFieldSpecified;
        
        public decimal amountValue {
            get {
                return this.amountValueField;
            }
            set {
                this.amountValueField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetailsSanctionLimit {
        
        private decimal amountValueField;

        private bool amountValueFieldSpecified;
        
        public decimal amountValue {
            get {
                return this.amountValueField;
            }
            set {
                this.amountValueField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetailsFee {
        
        private string eventTypeField;
        
        private string eventIdField;
        
        private string multipleCollectionFlagField;
        
        private string collectOnExactDayFlagField;
        
        private string numberOfDaysDelayField;
        
        private System.DateTime nextCollectionDateField;
        
        private decimal feePercentField;

        private bool feePercentFieldSpecified;
        
        private decimal feeAmountField;
        
        private bool feeAmountFieldSpecified;
        
        private string maxNumberOfAssessmentField;
        
        private setSignedLimitTreeRequestLimitNodeDetailsFeeFeeFrequency feeFrequencyField;
        
        private string feeCurrencyField;
        
        private string exchangeRateField;
        
        private string amortizeFlagField;
        
        private string amortizeTenorField;
        
        private string amortizationMethodField;
        
        private string deleteFlagField;
        
        private string accrualFlagField;
        
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
        
        public string multipleCollectionFlag {
            get {
                return this.multipleCollectionFlagField;
            }
            set {
                this.multipleCollectionFlagField = value;
            }
        }
        
        public string collectOnExactDayFlag {
            get {
                return this.collectOnExactDayFlagField;
            }
            set {
                this.collectOnExactDayFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfDaysDelay {
            get {
                return this.numberOfDaysDelayField;
            }
            set {
                this.numberOfDaysDelayField = value;
            }
        }
        
        public System.DateTime nextCollectionDate {
            get {
                return this.nextCollectionDateField;
            }
            set {
                this.nextCollectionDateField = value;
            }
        }
        
        public decimal feePercent {
            get {
                return this.feePercentField;
            }
            set {
                this.feePercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feePercentSpecified {
            get {
                return this.feePercentFieldSpecified;
            }
            set {
                this.feePercentFieldSpecified = value;
            }
        }
        
        public decimal feeAmount {
            get {
                return this.feeAmountField;
            }
            set {
                this.feeAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool feeAmountSpecified {
            get {
                return this.feeAmountFieldSpecified;
            }
            set {
                this.feeAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string maxNumberOfAssessment {
            get {
                return this.maxNumberOfAssessmentField;
            }
            set {
                this.maxNumberOfAssessmentField = value;
            }
        }
        
        public setSignedLimitTreeRequestLimitNodeDetailsFeeFeeFrequency feeFrequency {
            get {
                return this.feeFrequencyField;
            }
            set {
                this.feeFrequencyField = value;
            }
        }
        
        public string feeCurrency {
            get {
                return this.feeCurrencyField;
            }
            set {
                this.feeCurrencyField = value;
            }
        }
        
        public string exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        public string amortizeFlag {
            get {
                return this.amortizeFlagField;
            }
            set {
                this.amortizeFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string amortizeTenor {
            get {
                return this.amortizeTenorField;
            }
            set {
                this.amortizeTenorField = value;
            }
        }
        
        public string amortizationMethod {
            get {
                return this.amortizationMethodField;
            }
            set {
                this.amortizationMethodField = value;
            }
        }
        
        public string deleteFlag {
            get {
                return this.deleteFlagField;
            }
            set {
                this.deleteFlagField = value;
            }
        }
        
        public string accrualFlag {
            get {
                return this.accrualFlagField;
            }
            set {
                this.accrualFlagField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeRequestLimitNodeDetailsFeeFeeFrequency {
        
        private string frequencyTypeField;
        
        private string frequencyWeekNumberField;
        
        private string frequencyDayNumberField;
        
        private string frequencyDateField;
        
        private string frequencyHolidayActionField;
        
        public string frequencyType {
            get {
                return this.frequencyTypeField;
            }
            set {
                this.frequencyTypeField = value;
            }
        }
        
        public string frequencyWeekNumber {
            get {
                return this.frequencyWeekNumberField;
            }
            set {
                this.frequencyWeekNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string frequencyDayNumber {
            get {
                return this.frequencyDayNumberField;
            }
            set {
                this.frequencyDayNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string frequencyDate {
            get {
                return this.frequencyDateField;
            }
            set {
                this.frequencyDateField = value;
            }
        }
        
        public string frequencyHolidayAction {
            get {
                return this.frequencyHolidayActionField;
            }
            set {
                this.frequencyHolidayActionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0", IsNullable=false)]
    public partial class setSignedLimitTreeResponse {
        
        private activitiesActivityResult[] activitiesField;
        
        private setSignedLimitTreeResponseLimitNodeDetails[] responseField;
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://bank.example/dictionary/technical/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("activityResult", IsNullable=false)]
        public activitiesActivityResult[] activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("limitNodeDetails", IsNullable=false)]
        public setSignedLimitTreeResponseLimitNodeDetails[] response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/dictionary/technical/")]
    public partial class activitiesActivityResult {
        
        private string activityIdField;
        
        private string resultCodeField;
        
        private string errorCodeField;
        
        private string errorDescriptionField;
        
        private activitiesActivityResultActivityData[] dataField;
        
        public string activityId {
            get {
                return this.activityIdField;
            }
            set {
                this.activityIdField = value;
            }
        }
        
        public string resultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }
        
        public string errorDescription {
            get {
                return this.errorDescriptionField;
            }
            set {
                this.errorDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("activityData", IsNullable=false)]
        public activitiesActivityResultActivityData[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/dictionary/technical/")]
    public partial class activitiesActivityResultActivityData {
        
        private string xpathField;
        
        private string valueField;
        
        public string xpath {
            get {
                return this.xpathField;
            }
            set {
                this.xpathField = value;
            }
        }
        
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/LIM_SetSignedLimitTree/1.0")]
    public partial class setSignedLimitTreeResponseLimitNodeDetails {
        
        private string originalLimitIdField;
        
        private string limitPrefixField;
        
        private string limitSuffixField;
        
        private string sequenceNumberField;
        
        public string originalLimitId {
            get {
                return this.originalLimitIdField;
            }
            set {
                this.originalLimitIdField = value;
            }
        }
        
        public string limitPrefix {
            get {
                return this.limitPrefixField;
            }
            set {
                this.limitPrefixField = value;
            }
        }
        
        public string limitSuffix {
            get {
                return this.limitSuffixField;
            }
            set {
                this.limitSuffixField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
    }
}
