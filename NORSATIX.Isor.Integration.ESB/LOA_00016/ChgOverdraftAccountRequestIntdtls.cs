namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestIntdtls {
        
        private System.DateTime nextIntCalcDateCrField;

        private bool nextIntCalcDateCrFieldSpecified;

        private System.DateTime nextIntCalcDateDrField;

        private bool nextIntCalcDateDrFieldSpecified;

        private string intCalcFreqTypeDrField;

        private string frequenceWeekNumberField;

        private string frequenceWeekDayField;

        private string frequenceStartDateField;

        private string frequenceHolidayStatField;

        private string frequencyCalBaseField;

        public System.DateTime nextIntCalcDateCr {
            get {
                return this.nextIntCalcDateCrField;
            }
            set {
                this.nextIntCalcDateCrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextIntCalcDateCrSpecified {
            get {
                return this.nextIntCalcDateCrFieldSpecified;
            }
            set {
                this.nextIntCalcDateCrFieldSpecified = value;
            }
        }
        
        public System.DateTime nextIntCalcDateDr {
            get {
                return this.nextIntCalcDateDrField;
            }
            set {
                this.nextIntCalcDateDrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nextIntCalcDateDrSpecified {
            get {
                return this.nextIntCalcDateDrFieldSpecified;
            }
            set {
                this.nextIntCalcDateDrFieldSpecified = value;
            }
        }
        
        public string intCalcFreqTypeDr {
            get {
                return this.intCalcFreqTypeDrField;
            }
            set {
                this.intCalcFreqTypeDrField = value;
            }
        }
        
        public string frequenceWeekNumber {
            get {
                return this.frequenceWeekNumberField;
            }
            set {
                this.frequenceWeekNumberField = value;
            }
        }
        
        public string frequenceWeekDay {
            get {
                return this.frequenceWeekDayField;
            }
            set {
                this.frequenceWeekDayField = value;
            }
        }
        
        public string frequenceStartDate {
            get {
                return this.frequenceStartDateField;
            }
            set {
                this.frequenceStartDateField = value;
            }
        }
        
        public string frequenceHolidayStat {
            get {
                return this.frequenceHolidayStatField;
            }
            set {
                this.frequenceHolidayStatField = value;
            }
        }
        
        public string frequencyCalBase {
            get {
                return this.frequencyCalBaseField;
            }
            set {
                this.frequencyCalBaseField = value;
            }
        }
    }
}
