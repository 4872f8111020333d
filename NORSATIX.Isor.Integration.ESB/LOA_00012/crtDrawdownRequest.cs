namespace NORSATIX.Isor.Integration.ESB.LOA_00012 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtDrawdown/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtDrawdown/1.0", IsNullable=false)]
    public class crtDrawdownRequest {
        
        private string accountIDField;
        
        private System.DateTime drawdownDateField;
        
        private double amountField;
        
        private string chargeConversionField;
        
        private crtDrawdownRequestDrawDownDetail[] drawDownDetailsField;
        
        private string sourceRateCodeField;
        
        private string interestRatePeriodMMMField;
        
        private string interestRatePeriodDDDField;
        
        private double marginField;
        
        private double liquidityCostForPFField;
        
        private bool liquidityCostForPFFieldSpecified;
        
        private double individualFixRateField;
        
        private bool individualFixRateFieldSpecified;

        private string disbursementTypeField;

        private string disbursementUniqueIDField;

        public string accountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public System.DateTime drawdownDate {
            get {
                return this.drawdownDateField;
            }
            set {
                this.drawdownDateField = value;
            }
        }
        
        public double amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string chargeConversion {
            get {
                return this.chargeConversionField;
            }
            set {
                this.chargeConversionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("drawDownDetail", IsNullable=false)]
        public crtDrawdownRequestDrawDownDetail[] drawDownDetails {
            get {
                return this.drawDownDetailsField;
            }
            set {
                this.drawDownDetailsField = value;
            }
        }
        
        public string sourceRateCode {
            get {
                return this.sourceRateCodeField;
            }
            set {
                this.sourceRateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string interestRatePeriodMMM {
            get {
                return this.interestRatePeriodMMMField;
            }
            set {
                this.interestRatePeriodMMMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string interestRatePeriodDDD {
            get {
                return this.interestRatePeriodDDDField;
            }
            set {
                this.interestRatePeriodDDDField = value;
            }
        }
        
        public double margin {
            get {
                return this.marginField;
            }
            set {
                this.marginField = value;
            }
        }
        
        public double liquidityCostForPF {
            get {
                return this.liquidityCostForPFField;
            }
            set {
                this.liquidityCostForPFField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool liquidityCostForPFSpecified {
            get {
                return this.liquidityCostForPFFieldSpecified;
            }
            set {
                this.liquidityCostForPFFieldSpecified = value;
            }
        }
        
        public double individualFixRate {
            get {
                return this.individualFixRateField;
            }
            set {
                this.individualFixRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool individualFixRateSpecified {
            get {
                return this.individualFixRateFieldSpecified;
            }
            set {
                this.individualFixRateFieldSpecified = value;
            }
        }

        public string disbursementType {
            get {
                return this.disbursementTypeField;
            }
            set {
                this.disbursementTypeField = value;
            }
        }

        public string disbursementUniqueID {
            get {
                return this.disbursementUniqueIDField;
            }
            set {
                this.disbursementUniqueIDField = value;
            }
        }

    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtDrawdown/1.0")]
    public class crtDrawdownRequestDrawDownDetail {
        
        private string targetAccountField;
        
        private string rateCodeField;
        
        private double crAmountField;
        
        private string drawDownModeField;
        
        public string targetAccount {
            get {
                return this.targetAccountField;
            }
            set {
                this.targetAccountField = value;
            }
        }
        
        public string rateCode {
            get {
                return this.rateCodeField;
            }
            set {
                this.rateCodeField = value;
            }
        }
        
        public double crAmount {
            get {
                return this.crAmountField;
            }
            set {
                this.crAmountField = value;
            }
        }
        
        public string drawDownMode {
            get {
                return this.drawDownModeField;
            }
            set {
                this.drawDownModeField = value;
            }
        }
    }
}
