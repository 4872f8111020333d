namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestSchdtls {
        
        private double sanctionLimitField;

        private bool sanctionLimitFieldSpecified;

        private System.DateTime expiryDateField;

        private bool expiryDateFieldSpecified;

        private string shiftInstrumentFlagField;

        public double sanctionLimit {
            get {
                return this.sanctionLimitField;
            }
            set {
                this.sanctionLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sanctionLimitSpecified {
            get {
                return this.sanctionLimitFieldSpecified;
            }
            set {
                this.sanctionLimitFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool expiryDateSpecified {
            get {
                return this.expiryDateFieldSpecified;
            }
            set {
                this.expiryDateFieldSpecified = value;
            }
        }
        
        public string shiftInstrumentFlag {
            get {
                return this.shiftInstrumentFlagField;
            }
            set {
                this.shiftInstrumentFlagField = value;
            }
        }
    }
}
