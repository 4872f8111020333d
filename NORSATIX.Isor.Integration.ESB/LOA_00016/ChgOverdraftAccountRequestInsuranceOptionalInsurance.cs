namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestInsuranceOptionalInsurance {
        
        private string insuranceCodeField;

        private System.DateTime contractAccessionDateField;

        private bool contractAccessionDateFieldSpecified;

        private string contractNumberField;

        private System.DateTime contractSignDateField;

        private bool contractSignDateFieldSpecified;

        private System.DateTime insuranceStartDateField;

        private bool insuranceStartDateFieldSpecified;

        private System.DateTime insuranceEndDateField;

        private bool insuranceEndDateFieldSpecified;

        private string chargeTypeField;

        private string eventIdField;

        private System.DateTime firstPremInstDateField;

        private bool firstPremInstDateFieldSpecified;

        private double grossPercentField;

        private bool grossPercentFieldSpecified;

        private double netPercentField;

        private bool netPercentFieldSpecified;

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
        
        public string chargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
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
        
        public System.DateTime firstPremInstDate {
            get {
                return this.firstPremInstDateField;
            }
            set {
                this.firstPremInstDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool firstPremInstDateSpecified {
            get {
                return this.firstPremInstDateFieldSpecified;
            }
            set {
                this.firstPremInstDateFieldSpecified = value;
            }
        }
        
        public double grossPercent {
            get {
                return this.grossPercentField;
            }
            set {
                this.grossPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossPercentSpecified {
            get {
                return this.grossPercentFieldSpecified;
            }
            set {
                this.grossPercentFieldSpecified = value;
            }
        }
        
        public double netPercent {
            get {
                return this.netPercentField;
            }
            set {
                this.netPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netPercentSpecified {
            get {
                return this.netPercentFieldSpecified;
            }
            set {
                this.netPercentFieldSpecified = value;
            }
        }
    }
}
