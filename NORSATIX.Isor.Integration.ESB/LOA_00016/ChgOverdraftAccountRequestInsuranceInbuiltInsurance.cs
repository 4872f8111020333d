namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestInsuranceInbuiltInsurance {
        
        private string insuranceCodeField;

        private System.DateTime contractAccessionDateField;

        private bool contractAccessionDateFieldSpecified;

        private string contractNumberField;

        private System.DateTime contractSignDateField;

        private bool contractSignDateFieldSpecified;

        private string frequencyTypeField;

        private string frequenceCalBaseField;

        private string frequencyStartDateField;

        private string frequencyWeekDayField;

        private string frequencyWeekNumberField;

        private string frequencyHolidayStatField;

        private System.DateTime insuranceStartDateField;

        private bool insuranceStartDateFieldSpecified;

        private System.DateTime insuranceEndDateField;

        private bool insuranceEndDateFieldSpecified;

        public string insuranceCode {
            get {
                return this.insuranceCodeField;
            }
            set {
                this.insuranceCodeField = value;
            }
        }
        
        public System.DateTime contractAccessionDate {
            get {
                return this.contractAccessionDateField;
            }
            set {
                this.contractAccessionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractAccessionDateSpecified {
            get {
                return this.contractAccessionDateFieldSpecified;
            }
            set {
                this.contractAccessionDateFieldSpecified = value;
            }
        }
        
        public string contractNumber {
            get {
                return this.contractNumberField;
            }
            set {
                this.contractNumberField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool contractSignDateSpecified {
            get {
                return this.contractSignDateFieldSpecified;
            }
            set {
                this.contractSignDateFieldSpecified = value;
            }
        }
        
        public string frequencyType {
            get {
                return this.frequencyTypeField;
            }
            set {
                this.frequencyTypeField = value;
            }
        }
        
        public string frequenceCalBase {
            get {
                return this.frequenceCalBaseField;
            }
            set {
                this.frequenceCalBaseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string frequencyStartDate {
            get {
                return this.frequencyStartDateField;
            }
            set {
                this.frequencyStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string frequencyWeekDay {
            get {
                return this.frequencyWeekDayField;
            }
            set {
                this.frequencyWeekDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string frequencyWeekNumber {
            get {
                return this.frequencyWeekNumberField;
            }
            set {
                this.frequencyWeekNumberField = value;
            }
        }
        
        public string frequencyHolidayStat {
            get {
                return this.frequencyHolidayStatField;
            }
            set {
                this.frequencyHolidayStatField = value;
            }
        }
        
        public System.DateTime insuranceStartDate {
            get {
                return this.insuranceStartDateField;
            }
            set {
                this.insuranceStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceStartDateSpecified {
            get {
                return this.insuranceStartDateFieldSpecified;
            }
            set {
                this.insuranceStartDateFieldSpecified = value;
            }
        }
        
        public System.DateTime insuranceEndDate {
            get {
                return this.insuranceEndDateField;
            }
            set {
                this.insuranceEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool insuranceEndDateSpecified {
            get {
                return this.insuranceEndDateFieldSpecified;
            }
            set {
                this.insuranceEndDateFieldSpecified = value;
            }
        }
    }
}
