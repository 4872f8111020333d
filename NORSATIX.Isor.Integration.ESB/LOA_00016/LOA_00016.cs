namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Xml.Serialization.XmlRootAttribute("chgOverdraftAccountRequest", Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequest {
        
        private ChgOverdraftAccountRequestOverdraftAccountModRg overdraftAccountModRgField;
        
        private ChgOverdraftAccountRequestAccountStatementFrequency accountStatementFrequencyField;
        
        private System.DateTime accountStmtNextPrintDateField;
        
        private bool accountStmtNextPrintDateFieldSpecified;
        
        private string despatcheModeField;
        
        private ChgOverdraftAccountRequestRelatedPartyRec relatedPartyRecField;
        
        private string intDrAccountFlgField;
        
        private ChgOverdraftAccountRequestIntDrAccountId intDrAccountIdField;
        
        private string crAgreeNumberField;
        
        private string typeOfOverdraftField;
        
        private ChgOverdraftAccountRequestGndtls gndtlsField;
        
        private System.DateTime comtFeeStartDateField;
        
        private bool comtFeeStartDateFieldSpecified;
        
        private ChgOverdraftAccountRequestCustomFee[] customFeesField;
        
        private ChgOverdraftAccountRequestIntdtls intdtlsField;
        
        private ChgOverdraftAccountRequestSchdtls schdtlsField;
        
        private ChgOverdraftAccountRequestRelatedParty[] relatedPartiesField;
        
        private string[] accountLabelsField;
        
        private string sectorCodeField;
        
        private string subSectorCodeField;
        
        private string accountOccpCodeField;
        
        private string borrowerCategoryCodeField;
        
        private string purposeOfAdvnField;
        
        private string modeOfAdvnField;
        
        private string typeOfAdvnField;
        
        private string natureOfAdvnField;
        
        private string guardCoverCodeField;
        
        private string industryTypeField;
        
        private string iasCodeField;
        
        private ChgOverdraftAccountRequestInsurance insuranceField;
        
        private string numberOfDaysForCommitFeesField;
        
        private string productClassField;
        
        private string productGroupField;
        
        /// <remarks/>
        public ChgOverdraftAccountRequestOverdraftAccountModRg overdraftAccountModRg {
            get {
                return this.overdraftAccountModRgField;
            }
            set {
                this.overdraftAccountModRgField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestAccountStatementFrequency accountStatementFrequency {
            get {
                return this.accountStatementFrequencyField;
            }
            set {
                this.accountStatementFrequencyField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime accountStmtNextPrintDate {
            get {
                return this.accountStmtNextPrintDateField;
            }
            set {
                this.accountStmtNextPrintDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountStmtNextPrintDateSpecified {
            get {
                return this.accountStmtNextPrintDateFieldSpecified;
            }
            set {
                this.accountStmtNextPrintDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string despatcheMode {
            get {
                return this.despatcheModeField;
            }
            set {
                this.despatcheModeField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRec relatedPartyRec {
            get {
                return this.relatedPartyRecField;
            }
            set {
                this.relatedPartyRecField = value;
            }
        }
        
        /// <remarks/>
        public string intDrAccountFlg {
            get {
                return this.intDrAccountFlgField;
            }
            set {
                this.intDrAccountFlgField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestIntDrAccountId intDrAccountId {
            get {
                return this.intDrAccountIdField;
            }
            set {
                this.intDrAccountIdField = value;
            }
        }
        
        /// <remarks/>
        public string crAgreeNumber {
            get {
                return this.crAgreeNumberField;
            }
            set {
                this.crAgreeNumberField = value;
            }
        }
        
        /// <remarks/>
        public string typeOfOverdraft {
            get {
                return this.typeOfOverdraftField;
            }
            set {
                this.typeOfOverdraftField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestGndtls gndtls {
            get {
                return this.gndtlsField;
            }
            set {
                this.gndtlsField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime comtFeeStartDate {
            get {
                return this.comtFeeStartDateField;
            }
            set {
                this.comtFeeStartDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool comtFeeStartDateSpecified {
            get {
                return this.comtFeeStartDateFieldSpecified;
            }
            set {
                this.comtFeeStartDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("customFee", IsNullable=false)]
        public ChgOverdraftAccountRequestCustomFee[] customFees {
            get {
                return this.customFeesField;
            }
            set {
                this.customFeesField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestIntdtls intdtls {
            get {
                return this.intdtlsField;
            }
            set {
                this.intdtlsField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestSchdtls schdtls {
            get {
                return this.schdtlsField;
            }
            set {
                this.schdtlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("relatedParty", IsNullable=false)]
        public ChgOverdraftAccountRequestRelatedParty[] relatedParties {
            get {
                return this.relatedPartiesField;
            }
            set {
                this.relatedPartiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("accountLabel", IsNullable=false)]
        public string[] accountLabels {
            get {
                return this.accountLabelsField;
            }
            set {
                this.accountLabelsField = value;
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
        public string accountOccpCode {
            get {
                return this.accountOccpCodeField;
            }
            set {
                this.accountOccpCodeField = value;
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
        public string purposeOfAdvn {
            get {
                return this.purposeOfAdvnField;
            }
            set {
                this.purposeOfAdvnField = value;
            }
        }
        
        /// <remarks/>
        public string modeOfAdvn {
            get {
                return this.modeOfAdvnField;
            }
            set {
                this.modeOfAdvnField = value;
            }
        }
        
        /// <remarks/>
        public string typeOfAdvn {
            get {
                return this.typeOfAdvnField;
            }
            set {
                this.typeOfAdvnField = value;
            }
        }
        
        /// <remarks/>
        public string natureOfAdvn {
            get {
                return this.natureOfAdvnField;
            }
            set {
                this.natureOfAdvnField = value;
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
        public string iasCode {
            get {
                return this.iasCodeField;
            }
            set {
                this.iasCodeField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestInsurance insurance {
            get {
                return this.insuranceField;
            }
            set {
                this.insuranceField = value;
            }
        }
        
        /// <remarks/>
        public string numberOfDaysForCommitFees {
            get {
                return this.numberOfDaysForCommitFeesField;
            }
            set {
                this.numberOfDaysForCommitFeesField = value;
            }
        }
        
        /// <remarks/>
        public string productClass {
            get {
                return this.productClassField;
            }
            set {
                this.productClassField = value;
            }
        }
        
        /// <remarks/>
        public string productGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestOverdraftAccountModRg {
        
        private ChgOverdraftAccountRequestOverdraftAccountModRgOverdraftAccount overdraftAccountField;
        
        private string intCrAcctFlgField;
        
        private ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountId intCrAccountIdField;
        
        /// <remarks/>
        public ChgOverdraftAccountRequestOverdraftAccountModRgOverdraftAccount overdraftAccount {
            get {
                return this.overdraftAccountField;
            }
            set {
                this.overdraftAccountField = value;
            }
        }
        
        /// <remarks/>
        public string intCrAcctFlg {
            get {
                return this.intCrAcctFlgField;
            }
            set {
                this.intCrAcctFlgField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountId intCrAccountId {
            get {
                return this.intCrAccountIdField;
            }
            set {
                this.intCrAccountIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestOverdraftAccountModRgOverdraftAccount {
        
        private string accountIdField;
        
        private string accountStatementModeField;
        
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
        public string accountStatementMode {
            get {
                return this.accountStatementModeField;
            }
            set {
                this.accountStatementModeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountId {
        
        private string accountIdField;
        
        private ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountIdAccountType accountTypeField;
        
        private string accountCurrentField;
        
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
        public ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountIdAccountType accountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string accountCurrent {
            get {
                return this.accountCurrentField;
            }
            set {
                this.accountCurrentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestOverdraftAccountModRgIntCrAccountIdAccountType {
        
        private string schemeCodeField;
        
        private string schemeTypeField;
        
        /// <remarks/>
        public string schemeCode {
            get {
                return this.schemeCodeField;
            }
            set {
                this.schemeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string schemeType {
            get {
                return this.schemeTypeField;
            }
            set {
                this.schemeTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestAccountStatementFrequency {
        
        private string callField;
        
        private string typeField;
        
        private string startDateField;
        
        private string weekDayField;
        
        private string weekNumberField;
        
        private string holStatField;
        
        /// <remarks/>
        public string call {
            get {
                return this.callField;
            }
            set {
                this.callField = value;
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
        public string holStat {
            get {
                return this.holStatField;
            }
            set {
                this.holStatField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRec {
        
        private string relatedPartyTypeField;
        
        private string relatedPartyTypeDescField;
        
        private string relatedPartyCodeField;
        
        private string relatedPartyCodeDescField;
        
        private ChgOverdraftAccountRequestRelatedPartyRecCustomerId customerIdField;
        
        private ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformation relatedPartyContactInformationField;
        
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
        public string relatedPartyTypeDesc {
            get {
                return this.relatedPartyTypeDescField;
            }
            set {
                this.relatedPartyTypeDescField = value;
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
        public string relatedPartyCodeDesc {
            get {
                return this.relatedPartyCodeDescField;
            }
            set {
                this.relatedPartyCodeDescField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRecCustomerId customerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformation relatedPartyContactInformation {
            get {
                return this.relatedPartyContactInformationField;
            }
            set {
                this.relatedPartyContactInformationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRecCustomerId {
        
        private string customerIdField;
        
        private ChgOverdraftAccountRequestRelatedPartyRecCustomerIdPersonalName personalNameField;
        
        /// <remarks/>
        public string customerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRecCustomerIdPersonalName personalName {
            get {
                return this.personalNameField;
            }
            set {
                this.personalNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRecCustomerIdPersonalName {
        
        private string lastNameField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string nameField;
        
        private string titlePrefixField;
        
        /// <remarks/>
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string titlePrefix {
            get {
                return this.titlePrefixField;
            }
            set {
                this.titlePrefixField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformation {
        
        private ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPhoneNumber phoneNumberField;
        
        private string emailAddressField;
        
        private ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPostAddress postAddressField;
        
        private string recDelFlgField;
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPhoneNumber phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string emailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
        
        /// <remarks/>
        public ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPostAddress postAddress {
            get {
                return this.postAddressField;
            }
            set {
                this.postAddressField = value;
            }
        }
        
        /// <remarks/>
        public string recDelFlg {
            get {
                return this.recDelFlgField;
            }
            set {
                this.recDelFlgField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPhoneNumber {
        
        private string telephoneNumberField;
        
        private string faxNumberField;
        
        private string telexNumberField;
        
        /// <remarks/>
        public string telephoneNumber {
            get {
                return this.telephoneNumberField;
            }
            set {
                this.telephoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string faxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        /// <remarks/>
        public string telexNumber {
            get {
                return this.telexNumberField;
            }
            set {
                this.telexNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestRelatedPartyRecRelatedPartyContactInformationPostAddress {
        
        private string address1Field;
        
        private string address2Field;
        
        private string address3Field;
        
        private string cityField;
        
        private string stateProvField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private string addressTypeField;
        
        /// <remarks/>
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string address3 {
            get {
                return this.address3Field;
            }
            set {
                this.address3Field = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string stateProv {
            get {
                return this.stateProvField;
            }
            set {
                this.stateProvField = value;
            }
        }
        
        /// <remarks/>
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string addressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestIntDrAccountId {
        
        private string accountIdField;
        
        private ChgOverdraftAccountRequestIntDrAccountIdAccountType accountTypeField;
        
        private string accountCurrentField;
        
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
        public ChgOverdraftAccountRequestIntDrAccountIdAccountType accountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string accountCurrent {
            get {
                return this.accountCurrentField;
            }
            set {
                this.accountCurrentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestIntDrAccountIdAccountType {
        
        private string schemeCodeField;
        
        private string schemeTypeField;
        
        /// <remarks/>
        public string schemeCode {
            get {
                return this.schemeCodeField;
            }
            set {
                this.schemeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string schemeType {
            get {
                return this.schemeTypeField;
            }
            set {
                this.schemeTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestGndtls {
        
        private string accountManagerField;
        
        private string autoRenewFlagField;
        
        private string chrgLvlCodeField;
        
        private string locCodeField;
        
        private string accMngrField;
        
        private string notesField;
        
        private string preffixLanguageCodeField;
        
        private string preffixLanguageNameField;
        
        private double contrCreditTurnoverField;
        
        private bool contrCreditTurnoverFieldSpecified;
        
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
        public string autoRenewFlag {
            get {
                return this.autoRenewFlagField;
            }
            set {
                this.autoRenewFlagField = value;
            }
        }
        
        /// <remarks/>
        public string chrgLvlCode {
            get {
                return this.chrgLvlCodeField;
            }
            set {
                this.chrgLvlCodeField = value;
            }
        }
        
        /// <remarks/>
        public string locCode {
            get {
                return this.locCodeField;
            }
            set {
                this.locCodeField = value;
            }
        }
        
        /// <remarks/>
        public string accMngr {
            get {
                return this.accMngrField;
            }
            set {
                this.accMngrField = value;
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
        public string preffixLanguageCode {
            get {
                return this.preffixLanguageCodeField;
            }
            set {
                this.preffixLanguageCodeField = value;
            }
        }
        
        /// <remarks/>
        public string preffixLanguageName {
            get {
                return this.preffixLanguageNameField;
            }
            set {
                this.preffixLanguageNameField = value;
            }
        }
        
        /// <remarks/>
        public double contrCreditTurnover {
            get {
                return this.contrCreditTurnoverField;
            }
            set {
                this.contrCreditTurnoverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contrCreditTurnoverSpecified {
            get {
                return this.contrCreditTurnoverFieldSpecified;
            }
            set {
                this.contrCreditTurnoverFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class ChgOverdraftAccountRequestCustomFee {
        
        private string collateralExactDayField;
        
        private string numberOfDaysDelayField;
        
        private System.DateTime nextCollateralDateField;
        
        private bool nextCollateralDateFieldSpecified;
        
        private double feePercentField;
        
        private bool feePercentFieldSpecified;
        
        private string maximalNoOfAssessField;
        
        private string frequenceTypeField;
        
        private string frequenceWeeknumberField;
        
        private string frequencyDayNumberField;
        
        private string frequencyDateField;
        
        private string frequencyHolidayActionField;
        
        private string fequencyCalBaseField;
        
        private string drAccountFeesField;
        
        private string feeCurrencyField;
        
        private System.DateTime valueDateFeesCollateralField;
        
        private bool valueDateFeesCollateralFieldSpecified;
        
        private string eventIdField;
        
        /// <remarks/>
        public string collateralExactDay {
            get {
                return this.collateralExactDayField;
            }
            set {
                this.collateralExactDayField = value;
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
        public System.DateTime nextCollateralDate {
            get {
                return this.nextCollateralDateField;
            }
            set {
                this.nextCollateralDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextCollateralDateSpecified {
            get {
                return this.nextCollateralDateFieldSpecified;
            }
            set {
                this.nextCollateralDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public double feePercent {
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
        public string maximalNoOfAssess {
            get {
                return this.maximalNoOfAssessField;
            }
            set {
                this.maximalNoOfAssessField = value;
            }
        }
        
        /// <remarks/>
        public string frequenceType {
            get {
                return this.frequenceTypeField;
            }
            set {
                this.frequenceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string frequenceWeeknumber {
            get {
                return this.frequenceWeeknumberField;
            }
            set {
                this.frequenceWeeknumberField = value;
            }
        }
        
        /// <remarks/>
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
        public string fequencyCalBase {
            get {
                return this.fequencyCalBaseField;
            }
            set {
                this.fequencyCalBaseField = value;
            }
        }
        
        /// <remarks/>
        public string drAccountFees {
            get {
                return this.drAccountFeesField;
            }
            set {
                this.drAccountFeesField = value;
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
        public System.DateTime valueDateFeesCollateral {
            get {
                return this.valueDateFeesCollateralField;
            }
            set {
                this.valueDateFeesCollateralField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool valueDateFeesCollateralSpecified {
            get {
                return this.valueDateFeesCollateralFieldSpecified;
            }
            set {
                this.valueDateFeesCollateralFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string eventId {
            get {
                return this.eventIdField;
            }
            set {
                this.eventIdField = value;
            }
        }
    }
}
