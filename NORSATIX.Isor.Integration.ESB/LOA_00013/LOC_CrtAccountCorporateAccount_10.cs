namespace NORSATIX.Isor.Integration.ESB.LOA_00013 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlanInterestFrequency {
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private string typeField;
        
        private string weekNumberField;
        
        private int weekDayField;
        
        private bool weekDayFieldSpecified;
        
        private int monthDayField;
        
        private bool monthDayFieldSpecified;
        
        private string actionCodeForHolidayField;
        
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string weekNumber {
            get {
                return this.weekNumberField;
            }
            set {
                this.weekNumberField = value;
            }
        }
        
        public int weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekDaySpecified {
            get {
                return this.weekDayFieldSpecified;
            }
            set {
                this.weekDayFieldSpecified = value;
            }
        }
        
        public int monthDay {
            get {
                return this.monthDayField;
            }
            set {
                this.monthDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monthDaySpecified {
            get {
                return this.monthDayFieldSpecified;
            }
            set {
                this.monthDayFieldSpecified = value;
            }
        }
        
        public string actionCodeForHoliday {
            get {
                return this.actionCodeForHolidayField;
            }
            set {
                this.actionCodeForHolidayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlanMoratoriumPeriod {
        
        private int numberOfMonthsField;
        
        private bool numberOfMonthsFieldSpecified;
        
        private int numberOfDaysField;
        
        private bool numberOfDaysFieldSpecified;
        
        private CrtAccountRequestPaymentPlanMoratoriumPeriodFrequency frequencyField;
        
        public int numberOfMonths {
            get {
                return this.numberOfMonthsField;
            }
            set {
                this.numberOfMonthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfMonthsSpecified {
            get {
                return this.numberOfMonthsFieldSpecified;
            }
            set {
                this.numberOfMonthsFieldSpecified = value;
            }
        }
        
        public int numberOfDays {
            get {
                return this.numberOfDaysField;
            }
            set {
                this.numberOfDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfDaysSpecified {
            get {
                return this.numberOfDaysFieldSpecified;
            }
            set {
                this.numberOfDaysFieldSpecified = value;
            }
        }
        
        public CrtAccountRequestPaymentPlanMoratoriumPeriodFrequency frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentPlanMoratoriumPeriodFrequency {
        
        private System.DateTime startDateField;
        
        private bool startDateFieldSpecified;
        
        private string typeField;
        
        private string weekNumberField;
        
        private int weekDayField;
        
        private bool weekDayFieldSpecified;
        
        private int monthDayField;
        
        private bool monthDayFieldSpecified;
        
        private string actionCodeForHolidayField;
        
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string weekNumber {
            get {
                return this.weekNumberField;
            }
            set {
                this.weekNumberField = value;
            }
        }
        
        public int weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekDaySpecified {
            get {
                return this.weekDayFieldSpecified;
            }
            set {
                this.weekDayFieldSpecified = value;
            }
        }
        
        public int monthDay {
            get {
                return this.monthDayField;
            }
            set {
                this.monthDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monthDaySpecified {
            get {
                return this.monthDayFieldSpecified;
            }
            set {
                this.monthDayFieldSpecified = value;
            }
        }
        
        public string actionCodeForHoliday {
            get {
                return this.actionCodeForHolidayField;
            }
            set {
                this.actionCodeForHolidayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentSchedule {
        
        private string flowIdField;
        
        private CrtAccountRequestPaymentScheduleFrequency frequencyField;
        
        private int numberOfInstallmentsField;
        
        private bool numberOfInstallmentsFieldSpecified;
        
        private double installmentAmountField;
        
        private bool installmentAmountFieldSpecified;
        
        private int installmentPercentField;
        
        private bool installmentPercentFieldSpecified;
        
        public string flowId {
            get {
                return this.flowIdField;
            }
            set {
                this.flowIdField = value;
            }
        }
        
        public CrtAccountRequestPaymentScheduleFrequency frequency {
            get {
                return this.frequencyField;
            }
            set {
                this.frequencyField = value;
            }
        }
        
        public int numberOfInstallments {
            get {
                return this.numberOfInstallmentsField;
            }
            set {
                this.numberOfInstallmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfInstallmentsSpecified {
            get {
                return this.numberOfInstallmentsFieldSpecified;
            }
            set {
                this.numberOfInstallmentsFieldSpecified = value;
            }
        }
        
        public double installmentAmount {
            get {
                return this.installmentAmountField;
            }
            set {
                this.installmentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installmentAmountSpecified {
            get {
                return this.installmentAmountFieldSpecified;
            }
            set {
                this.installmentAmountFieldSpecified = value;
            }
        }
        
        public int installmentPercent {
            get {
                return this.installmentPercentField;
            }
            set {
                this.installmentPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool installmentPercentSpecified {
            get {
                return this.installmentPercentFieldSpecified;
            }
            set {
                this.installmentPercentFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestPaymentScheduleFrequency {
        
        private System.DateTime startDateField;
        
        private string typeField;
        
        private string weekNumberField;
        
        private int weekDayField;
        
        private bool weekDayFieldSpecified;
        
        private int monthDayField;
        
        private bool monthDayFieldSpecified;
        
        private string actionCodeForHolidayField;
        
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string weekNumber {
            get {
                return this.weekNumberField;
            }
            set {
                this.weekNumberField = value;
            }
        }
        
        public int weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekDaySpecified {
            get {
                return this.weekDayFieldSpecified;
            }
            set {
                this.weekDayFieldSpecified = value;
            }
        }
        
        public int monthDay {
            get {
                return this.monthDayField;
            }
            set {
                this.monthDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool monthDaySpecified {
            get {
                return this.monthDayFieldSpecified;
            }
            set {
                this.monthDayFieldSpecified = value;
            }
        }
        
        public string actionCodeForHoliday {
            get {
                return this.actionCodeForHolidayField;
            }
            set {
                this.actionCodeForHolidayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestRelatedPartyDetail {
        
        private string relationTypeField;
        
        private string relationCodeField;
        
        private CrtAccountRequestRelatedPartyDetailSwiftFrequency swiftFrequencyField;
        
        private string despatchModeField;
        
        private string swiftMessageFrequencyField;
        
        private System.DateTime swiftNextPrintDayField;
        
        private bool swiftNextPrintDayFieldSpecified;
        
        private string messageTypeField;
        
        private string receivingBICField;
        
        private string requiredFlagField;
        
        private string customerInformationFileNameField;
        
        private string customerTitleCodeField;
        
        private string addressTypeField;
        
        private CrtAccountRequestRelatedPartyDetailAddress addressField;
        
        private CrtAccountRequestRelatedPartyDetailContacts contactsField;
        
        private System.DateTime authorizedStartDateField;
        
        private bool authorizedStartDateFieldSpecified;
        
        private System.DateTime authorizedEndDateField;
        
        private bool authorizedEndDateFieldSpecified;
        
        private string authorizedRemarksField;
        
        private string combinedStatementField;
        
        private string printStatementField;
        
        public string relationType {
            get {
                return this.relationTypeField;
            }
            set {
                this.relationTypeField = value;
            }
        }
        
        public string relationCode {
            get {
                return this.relationCodeField;
            }
            set {
                this.relationCodeField = value;
            }
        }
        
        public CrtAccountRequestRelatedPartyDetailSwiftFrequency swiftFrequency {
            get {
                return this.swiftFrequencyField;
            }
            set {
                this.swiftFrequencyField = value;
            }
        }
        
        public string despatchMode {
            get {
                return this.despatchModeField;
            }
            set {
                this.despatchModeField = value;
            }
        }
        
        public string swiftMessageFrequency {
            get {
                return this.swiftMessageFrequencyField;
            }
            set {
                this.swiftMessageFrequencyField = value;
            }
        }
        
        public System.DateTime swiftNextPrintDay {
            get {
                return this.swiftNextPrintDayField;
            }
            set {
                this.swiftNextPrintDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swiftNextPrintDaySpecified {
            get {
                return this.swiftNextPrintDayFieldSpecified;
            }
            set {
                this.swiftNextPrintDayFieldSpecified = value;
            }
        }
        
        public string messageType {
            get {
                return this.messageTypeField;
            }
            set {
                this.messageTypeField = value;
            }
        }
        
        public string receivingBIC {
            get {
                return this.receivingBICField;
            }
            set {
                this.receivingBICField = value;
            }
        }
        
        public string requiredFlag {
            get {
                return this.requiredFlagField;
            }
            set {
                this.requiredFlagField = value;
            }
        }
        
        public string customerInformationFileName {
            get {
                return this.customerInformationFileNameField;
            }
            set {
                this.customerInformationFileNameField = value;
            }
        }
        
        public string customerTitleCode {
            get {
                return this.customerTitleCodeField;
            }
            set {
                this.customerTitleCodeField = value;
            }
        }
        
        public string addressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
        
        public CrtAccountRequestRelatedPartyDetailAddress address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public CrtAccountRequestRelatedPartyDetailContacts contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
            }
        }
        
        public System.DateTime authorizedStartDate {
            get {
                return this.authorizedStartDateField;
            }
            set {
                this.authorizedStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizedStartDateSpecified {
            get {
                return this.authorizedStartDateFieldSpecified;
            }
            set {
                this.authorizedStartDateFieldSpecified = value;
            }
        }
        
        public System.DateTime authorizedEndDate {
            get {
                return this.authorizedEndDateField;
            }
            set {
                this.authorizedEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authorizedEndDateSpecified {
            get {
                return this.authorizedEndDateFieldSpecified;
            }
            set {
                this.authorizedEndDateFieldSpecified = value;
            }
        }
        
        public string authorizedRemarks {
            get {
                return this.authorizedRemarksField;
            }
            set {
                this.authorizedRemarksField = value;
            }
        }
        
        public string combinedStatement {
            get {
                return this.combinedStatementField;
            }
            set {
                this.combinedStatementField = value;
            }
        }
        
        public string printStatement {
            get {
                return this.printStatementField;
            }
            set {
                this.printStatementField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestRelatedPartyDetailSwiftFrequency {
        
        private int swiftFrequencyStartDateField;
        
        private bool swiftFrequencyStartDateFieldSpecified;
        
        private string swiftFrequencyWeekNumField;
        
        private int swiftFrequencyWeekDayField;
        
        private bool swiftFrequencyWeekDayFieldSpecified;
        
        private string swiftFrequencyActionCodeForHolidayField;
        
        public int swiftFrequencyStartDate {
            get {
                return this.swiftFrequencyStartDateField;
            }
            set {
                this.swiftFrequencyStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swiftFrequencyStartDateSpecified {
            get {
                return this.swiftFrequencyStartDateFieldSpecified;
            }
            set {
                this.swiftFrequencyStartDateFieldSpecified = value;
            }
        }
        
        public string swiftFrequencyWeekNum {
            get {
                return this.swiftFrequencyWeekNumField;
            }
            set {
                this.swiftFrequencyWeekNumField = value;
            }
        }
        
        public int swiftFrequencyWeekDay {
            get {
                return this.swiftFrequencyWeekDayField;
            }
            set {
                this.swiftFrequencyWeekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool swiftFrequencyWeekDaySpecified {
            get {
                return this.swiftFrequencyWeekDayFieldSpecified;
            }
            set {
                this.swiftFrequencyWeekDayFieldSpecified = value;
            }
        }
        
        public string swiftFrequencyActionCodeForHoliday {
            get {
                return this.swiftFrequencyActionCodeForHolidayField;
            }
            set {
                this.swiftFrequencyActionCodeForHolidayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestRelatedPartyDetailAddress {
        
        private string streetLine1Field;
        
        private string streetLine2Field;
        
        private string streetLine3Field;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string countryField;
        
        public string streetLine1 {
            get {
                return this.streetLine1Field;
            }
            set {
                this.streetLine1Field = value;
            }
        }
        
        public string streetLine2 {
            get {
                return this.streetLine2Field;
            }
            set {
                this.streetLine2Field = value;
            }
        }
        
        public string streetLine3 {
            get {
                return this.streetLine3Field;
            }
            set {
                this.streetLine3Field = value;
            }
        }
        
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestRelatedPartyDetailContacts {
        
        private int phoneNumberField;
        
        private bool phoneNumberFieldSpecified;
        
        private string emailField;
        
        public int phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool phoneNumberSpecified {
            get {
                return this.phoneNumberFieldSpecified;
            }
            set {
                this.phoneNumberFieldSpecified = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestAccountLimits {
        
        private System.DateTime sanctionDateField;
        
        private System.DateTime expiryDateField;
        
        private System.DateTime contractSignDateField;
        
        private string sanctionReferenceNumberField;
        
        private string drawingPowerIndField;
        
        private int drawingPowerPercentField;
        
        private bool drawingPowerPercentFieldSpecified;
        
        private string limitIdPrefixField;
        
        private string limitIdSuffixField;
        
        private double drawingPowerField;
        
        private bool drawingPowerFieldSpecified;
        
        private string remarksField;
        
        public System.DateTime sanctionDate {
            get {
                return this.sanctionDateField;
            }
            set {
                this.sanctionDateField = value;
            }
        }
        
        public System.DateTime expiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                this.expiryDateField = value;
            }
        }
        
        public System.DateTime contractSignDate {
            get {
                return this.contractSignDateField;
            }
            set {
                this.contractSignDateField = value;
            }
        }
        
        public string sanctionReferenceNumber {
            get {
                return this.sanctionReferenceNumberField;
            }
            set {
                this.sanctionReferenceNumberField = value;
            }
        }
        
        public string drawingPowerInd {
            get {
                return this.drawingPowerIndField;
            }
            set {
                this.drawingPowerIndField = value;
            }
        }
        
        public int drawingPowerPercent {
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
        
        public string limitIdPrefix {
            get {
                return this.limitIdPrefixField;
            }
            set {
                this.limitIdPrefixField = value;
            }
        }
        
        public string limitIdSuffix {
            get {
                return this.limitIdSuffixField;
            }
            set {
                this.limitIdSuffixField = value;
            }
        }
        
        public double drawingPower {
            get {
                return this.drawingPowerField;
            }
            set {
                this.drawingPowerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool drawingPowerSpecified {
            get {
                return this.drawingPowerFieldSpecified;
            }
            set {
                this.drawingPowerFieldSpecified = value;
            }
        }
        
        public string remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestIntSlab {
        
        private string interestTableCodeField;
        
        private string validInterestPeriodInMonthsField;
        
        private string validInterestPeriodInDaysField;
        
        private string interestMethodOfInterpolationField;
        
        private double spreadField;
        
        private bool spreadFieldSpecified;
        
        private CrtAccountRequestIntSlabLoanInterestTableDetail loanInterestTableDetailField;
        
        private string reviewOnSlabStartDateField;
        
        public string interestTableCode {
            get {
                return this.interestTableCodeField;
            }
            set {
                this.interestTableCodeField = value;
            }
        }
        
        public string validInterestPeriodInMonths {
            get {
                return this.validInterestPeriodInMonthsField;
            }
            set {
                this.validInterestPeriodInMonthsField = value;
            }
        }
        
        public string validInterestPeriodInDays {
            get {
                return this.validInterestPeriodInDaysField;
            }
            set {
                this.validInterestPeriodInDaysField = value;
            }
        }
        
        public string interestMethodOfInterpolation {
            get {
                return this.interestMethodOfInterpolationField;
            }
            set {
                this.interestMethodOfInterpolationField = value;
            }
        }
        
        public double spread {
            get {
                return this.spreadField;
            }
            set {
                this.spreadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool spreadSpecified {
            get {
                return this.spreadFieldSpecified;
            }
            set {
                this.spreadFieldSpecified = value;
            }
        }
        
        public CrtAccountRequestIntSlabLoanInterestTableDetail loanInterestTableDetail {
            get {
                return this.loanInterestTableDetailField;
            }
            set {
                this.loanInterestTableDetailField = value;
            }
        }
        
        public string reviewOnSlabStartDate {
            get {
                return this.reviewOnSlabStartDateField;
            }
            set {
                this.reviewOnSlabStartDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestIntSlabLoanInterestTableDetail {
        
        private double accountDebitPreferentialField;
        
        private bool accountDebitPreferentialFieldSpecified;
        
        private double typeNegotiatedRateField;
        
        private bool typeNegotiatedRateFieldSpecified;
        
        private string peggedFlagField;
        
        private string peggedFrequencyInMonthsField;
        
        private string peggedFrequencyInDaysField;
        
        private System.DateTime pegReviewDateField;
        
        private bool pegReviewDateFieldSpecified;
        
        private string tenorOfSlabInMonthsField;
        
        private string tenorOfSlabInDaysField;
        
        public double accountDebitPreferential {
            get {
                return this.accountDebitPreferentialField;
            }
            set {
                this.accountDebitPreferentialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountDebitPreferentialSpecified {
            get {
                return this.accountDebitPreferentialFieldSpecified;
            }
            set {
                this.accountDebitPreferentialFieldSpecified = value;
            }
        }
        
        public double typeNegotiatedRate {
            get {
                return this.typeNegotiatedRateField;
            }
            set {
                this.typeNegotiatedRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeNegotiatedRateSpecified {
            get {
                return this.typeNegotiatedRateFieldSpecified;
            }
            set {
                this.typeNegotiatedRateFieldSpecified = value;
            }
        }
        
        public string peggedFlag {
            get {
                return this.peggedFlagField;
            }
            set {
                this.peggedFlagField = value;
            }
        }
        
        public string peggedFrequencyInMonths {
            get {
                return this.peggedFrequencyInMonthsField;
            }
            set {
                this.peggedFrequencyInMonthsField = value;
            }
        }
        
        public string peggedFrequencyInDays {
            get {
                return this.peggedFrequencyInDaysField;
            }
            set {
                this.peggedFrequencyInDaysField = value;
            }
        }
        
        public System.DateTime pegReviewDate {
            get {
                return this.pegReviewDateField;
            }
            set {
                this.pegReviewDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pegReviewDateSpecified {
            get {
                return this.pegReviewDateFieldSpecified;
            }
            set {
                this.pegReviewDateFieldSpecified = value;
            }
        }
        
        public string tenorOfSlabInMonths {
            get {
                return this.tenorOfSlabInMonthsField;
            }
            set {
                this.tenorOfSlabInMonthsField = value;
            }
        }
        
        public string tenorOfSlabInDays {
            get {
                return this.tenorOfSlabInDaysField;
            }
            set {
                this.tenorOfSlabInDaysField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestFee {
        
        private string chargeTypeField;
        
        private string eventTypeField;
        
        private int maxNumberOfAssessmentsField;
        
        private bool maxNumberOfAssessmentsFieldSpecified;
        
        private CrtAccountRequestFeeAssessmentFrequency assessmentFrequencyField;
        
        private System.DateTime nextAssessmentDateField;
        
        private bool nextAssessmentDateFieldSpecified;
        
        private string capitalizefeesField;
        
        private string deductibleFlagField;
        
        private string deletedFlagField;
        
        public string chargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        public string eventType {
            get {
                return this.eventTypeField;
            }
            set {
                this.eventTypeField = value;
            }
        }
        
        public int maxNumberOfAssessments {
            get {
                return this.maxNumberOfAssessmentsField;
            }
            set {
                this.maxNumberOfAssessmentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxNumberOfAssessmentsSpecified {
            get {
                return this.maxNumberOfAssessmentsFieldSpecified;
            }
            set {
                this.maxNumberOfAssessmentsFieldSpecified = value;
            }
        }
        
        public CrtAccountRequestFeeAssessmentFrequency assessmentFrequency {
            get {
                return this.assessmentFrequencyField;
            }
            set {
                this.assessmentFrequencyField = value;
            }
        }
        
        public System.DateTime nextAssessmentDate {
            get {
                return this.nextAssessmentDateField;
            }
            set {
                this.nextAssessmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextAssessmentDateSpecified {
            get {
                return this.nextAssessmentDateFieldSpecified;
            }
            set {
                this.nextAssessmentDateFieldSpecified = value;
            }
        }
        
        public string capitalizefees {
            get {
                return this.capitalizefeesField;
            }
            set {
                this.capitalizefeesField = value;
            }
        }
        
        public string deductibleFlag {
            get {
                return this.deductibleFlagField;
            }
            set {
                this.deductibleFlagField = value;
            }
        }
        
        public string deletedFlag {
            get {
                return this.deletedFlagField;
            }
            set {
                this.deletedFlagField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://corporate-bank.example/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountRequestFeeAssessmentFrequency {
        
        private int startDateField;
        
        private bool startDateFieldSpecified;
        
        private string typeField;
        
        private string weekNumberField;
        
        private int weekDayField;
        
        private bool weekDayFieldSpecified;
        
        private string actionCodeforHolidayField;
        
        private string calBaseField;
        
        public int startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string weekNumber {
            get {
                return this.weekNumberField;
            }
            set {
                this.weekNumberField = value;
            }
        }
        
        public int weekDay {
            get {
                return this.weekDayField;
            }
            set {
                this.weekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weekDaySpecified {
            get {
                return this.weekDayFieldSpecified;
            }
            set {
                this.weekDayFieldSpecified = value;
            }
        }
        
        public string actionCodeforHoliday {
            get {
                return this.actionCodeforHolidayField;
            }
            set {
                this.actionCodeforHolidayField = value;
            }
        }
        
        public string CalBase {
            get {
                return this.calBaseField;
            }
            set {
                this.calBaseField = value;
            }
        }
    }
}
