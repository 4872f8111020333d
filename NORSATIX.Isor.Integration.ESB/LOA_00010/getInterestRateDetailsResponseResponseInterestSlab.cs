namespace NORSATIX.Isor.Integration.ESB.LOA_00010 {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/LOA_GetInterestRateDetails/1.0")]
    public class getInterestRateDetailsResponseResponseInterestSlab {
        
        private double serialNumberField;
        
        private bool serialNumberFieldSpecified;
        
        private double interestRatePeriodMonthField;
        
        private double interestRatePeriodDayField;
        
        private decimal beginSlabAmountField;
        
        private decimal endSlabAmountField;
        
        private decimal normalInterestDebitRateField;
        
        private bool normalInterestDebitRateFieldSpecified;
        
        private decimal penalInterestDebitRateField;
        
        private bool penalInterestDebitRateFieldSpecified;
        
        private decimal normalInterestCreditRateField;
        
        private bool normalInterestCreditRateFieldSpecified;
        
        private decimal effectiveInterestDebitRateField;
        
        private bool effectiveInterestDebitRateFieldSpecified;
        
        private decimal effectiveInterestCreditRateField;
        
        private bool effectiveInterestCreditRateFieldSpecified;
        
        private long loanMaxTenorDaysField;
        
        private bool loanMaxTenorDaysFieldSpecified;
        
        private long loanMaxTenorMonthField;
        
        private bool loanMaxTenorMonthFieldSpecified;
        
        public double serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool serialNumberSpecified {
            get {
                return this.serialNumberFieldSpecified;
            }
            set {
                this.serialNumberFieldSpecified = value;
            }
        }
        
        public double interestRatePeriodMonth {
            get {
                return this.interestRatePeriodMonthField;
            }
            set {
                this.interestRatePeriodMonthField = value;
            }
        }
        
        public double interestRatePeriodDay {
            get {
                return this.interestRatePeriodDayField;
            }
            set {
                this.interestRatePeriodDayField = value;
            }
        }
        
        public decimal beginSlabAmount {
            get {
                return this.beginSlabAmountField;
            }
            set {
                this.beginSlabAmountField = value;
            }
        }
        
        public decimal endSlabAmount {
            get {
                return this.endSlabAmountField;
            }
            set {
                this.endSlabAmountField = value;
            }
        }
        
        public decimal normalInterestDebitRate {
            get {
                return this.normalInterestDebitRateField;
            }
            set {
                this.normalInterestDebitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool normalInterestDebitRateSpecified {
            get {
                return this.normalInterestDebitRateFieldSpecified;
            }
            set {
                this.normalInterestDebitRateFieldSpecified = value;
            }
        }
        
        public decimal penalInterestDebitRate {
            get {
                return this.penalInterestDebitRateField;
            }
            set {
                this.penalInterestDebitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool penalInterestDebitRateSpecified {
            get {
                return this.penalInterestDebitRateFieldSpecified;
            }
            set {
                this.penalInterestDebitRateFieldSpecified = value;
            }
        }
        
        public decimal normalInterestCreditRate {
            get {
                return this.normalInterestCreditRateField;
            }
            set {
                this.normalInterestCreditRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool normalInterestCreditRateSpecified {
            get {
                return this.normalInterestCreditRateFieldSpecified;
            }
            set {
                this.normalInterestCreditRateFieldSpecified = value;
            }
        }
        
        public decimal effectiveInterestDebitRate {
            get {
                return this.effectiveInterestDebitRateField;
            }
            set {
                this.effectiveInterestDebitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveInterestDebitRateSpecified {
            get {
                return this.effectiveInterestDebitRateFieldSpecified;
            }
            set {
                this.effectiveInterestDebitRateFieldSpecified = value;
            }
        }
        
        public decimal effectiveInterestCreditRate {
            get {
                return this.effectiveInterestCreditRateField;
            }
            set {
                this.effectiveInterestCreditRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool effectiveInterestCreditRateSpecified {
            get {
                return this.effectiveInterestCreditRateFieldSpecified;
            }
            set {
                this.effectiveInterestCreditRateFieldSpecified = value;
            }
        }
        
        public long loanMaxTenorDays {
            get {
                return this.loanMaxTenorDaysField;
            }
            set {
                this.loanMaxTenorDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loanMaxTenorDaysSpecified {
            get {
                return this.loanMaxTenorDaysFieldSpecified;
            }
            set {
                this.loanMaxTenorDaysFieldSpecified = value;
            }
        }
        
        public long loanMaxTenorMonth {
            get {
                return this.loanMaxTenorMonthField;
            }
            set {
                this.loanMaxTenorMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool loanMaxTenorMonthSpecified {
            get {
                return this.loanMaxTenorMonthFieldSpecified;
            }
            set {
                this.loanMaxTenorMonthFieldSpecified = value;
            }
        }
    }
}
