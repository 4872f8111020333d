namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestRelatedParty {
        
        private string stmtFrequencyTypeField;

        private string frequencyWeekNumberField;

        private string frequencyWeekDayField;

        private string frequencyStartDateField;

        private string frequencyholidayStatField;

        private string frequencyCalBaseField;

        private string dispModeField;

        private System.DateTime startDateField;

        private bool startDateFieldSpecified;

        private System.DateTime endDateField;

        private bool endDateFieldSpecified;

        private string notesField;

        public string stmtFrequencyType {
            get {
                return this.stmtFrequencyTypeField;
            }
            set {
                this.stmtFrequencyTypeField = value;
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
        
        public string frequencyWeekDay {
            get {
                return this.frequencyWeekDayField;
            }
            set {
                this.frequencyWeekDayField = value;
            }
        }
        
        public string frequencyStartDate {
            get {
                return this.frequencyStartDateField;
            }
            set {
                this.frequencyStartDateField = value;
            }
        }
        
        public string frequencyholidayStat {
            get {
                return this.frequencyholidayStatField;
            }
            set {
                this.frequencyholidayStatField = value;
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
        
        public string dispMode {
            get {
                return this.dispModeField;
            }
            set {
                this.dispModeField = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool startDateSpecified {
            get {
                return this.startDateFieldSpecified;
            }
            set {
                this.startDateFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool endDateSpecified {
            get {
                return this.endDateFieldSpecified;
            }
            set {
                this.endDateFieldSpecified = value;
            }
        }
        
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
}
