namespace NORSATIX.Isor.Integration.ESB.LOA_00017 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftInterest/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftInterest/1.0", IsNullable=false)]
    public class chgOverdraftInterestRequest {
        
        private string entityIdField;

        private string intTblCodeField;

        private string intPeriodMnthsField;

        private string intPeriodInDaysField;

        private string interPolationMthdField;

        private double accountPrefIntCrField;

        private bool accountPrefIntCrFieldSpecified;

        private double accountPreIntDrField;

        private double mingIntCrField;

        private bool mingIntCrFieldSpecified;

        private double maxIntCrField;

        private bool maxIntCrFieldSpecified;

        private double minIntDrField;

        private bool minIntDrFieldSpecified;

        private double maxIntDrField;

        private bool maxIntDrFieldSpecified;

        private string peggedFlgField;

        private string peggedFreqInMnthsField;

        private string peggedFreqInDaysField;

        private System.DateTime startDateField;

        private System.DateTime endDateField;

        private string numberOfDaysField;

        public string entityId {
            get {
                return this.entityIdField;
            }
            set {
                this.entityIdField = value;
            }
        }
        
        public string intTblCode {
            get {
                return this.intTblCodeField;
            }
            set {
                this.intTblCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string intPeriodMnths {
            get {
                return this.intPeriodMnthsField;
            }
            set {
                this.intPeriodMnthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string intPeriodInDays {
            get {
                return this.intPeriodInDaysField;
            }
            set {
                this.intPeriodInDaysField = value;
            }
        }
        
        public string interPolationMthd {
            get {
                return this.interPolationMthdField;
            }
            set {
                this.interPolationMthdField = value;
            }
        }
        
        public double accountPrefIntCr {
            get {
                return this.accountPrefIntCrField;
            }
            set {
                this.accountPrefIntCrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountPrefIntCrSpecified {
            get {
                return this.accountPrefIntCrFieldSpecified;
            }
            set {
                this.accountPrefIntCrFieldSpecified = value;
            }
        }
        
        public double accountPreIntDr {
            get {
                return this.accountPreIntDrField;
            }
            set {
                this.accountPreIntDrField = value;
            }
        }
        
        public double mingIntCr {
            get {
                return this.mingIntCrField;
            }
            set {
                this.mingIntCrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mingIntCrSpecified {
            get {
                return this.mingIntCrFieldSpecified;
            }
            set {
                this.mingIntCrFieldSpecified = value;
            }
        }
        
        public double maxIntCr {
            get {
                return this.maxIntCrField;
            }
            set {
                this.maxIntCrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIntCrSpecified {
            get {
                return this.maxIntCrFieldSpecified;
            }
            set {
                this.maxIntCrFieldSpecified = value;
            }
        }
        
        public double minIntDr {
            get {
                return this.minIntDrField;
            }
            set {
                this.minIntDrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minIntDrSpecified {
            get {
                return this.minIntDrFieldSpecified;
            }
            set {
                this.minIntDrFieldSpecified = value;
            }
        }
        
        public double maxIntDr {
            get {
                return this.maxIntDrField;
            }
            set {
                this.maxIntDrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxIntDrSpecified {
            get {
                return this.maxIntDrFieldSpecified;
            }
            set {
                this.maxIntDrFieldSpecified = value;
            }
        }
        
        public string peggedFlg {
            get {
                return this.peggedFlgField;
            }
            set {
                this.peggedFlgField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string peggedFreqInMnths {
            get {
                return this.peggedFreqInMnthsField;
            }
            set {
                this.peggedFreqInMnthsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string peggedFreqInDays {
            get {
                return this.peggedFreqInDaysField;
            }
            set {
                this.peggedFreqInDaysField = value;
            }
        }
        
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string numberOfDays {
            get {
                return this.numberOfDaysField;
            }
            set {
                this.numberOfDaysField = value;
            }
        }
    }
}
