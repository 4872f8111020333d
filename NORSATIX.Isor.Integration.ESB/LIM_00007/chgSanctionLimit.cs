namespace NORSATIX.Isor.Integration.ESB.LIM_00007 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/LIM_ChgSanctionLimit/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/products/loans/LIM_ChgSanctionLimit/1.0", IsNullable=false)]
    public partial class chgSanctionLimitRequest {
        
        private string accountIdField;
        
        private System.DateTime applicableDateField;
        
        private double sanctionLimitField;
        
        private string limitLevelIntFlgField;
        
        private string supercedeFlgField;
        
        private System.DateTime sanctionDateField;
        
        private System.DateTime expiryDateField;
        
        private string limitPenaltyMthField;
        
        private string limitPenaltyDayField;
        
        private System.DateTime limitPenaltyDateField;
        
        private bool limitPenaltyDateFieldSpecified;
        
        private System.DateTime loanPaperDateField;
        
        private string sanctRefNumField;
        
        private string sanctLevelCodeRefCodeField;
        
        private string sanctAuthCodeRefCodeField;
        
        private string notesField;

        public string accountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }

        public System.DateTime applicableDate {
            get {
                return this.applicableDateField;
            }
            set {
                this.applicableDateField = value;
            }
        }

        public double sanctionLimit {
            get {
                return this.sanctionLimitField;
            }
            set {
                this.sanctionLimitField = value;
            }
        }

        public string limitLevelIntFlg {
            get {
                return this.limitLevelIntFlgField;
            }
            set {
                this.limitLevelIntFlgField = value;
            }
        }

        public string supercedeFlg {
            get {
                return this.supercedeFlgField;
            }
            set {
                this.supercedeFlgField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string limitPenaltyMth {
            get {
                return this.limitPenaltyMthField;
            }
            set {
                this.limitPenaltyMthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string limitPenaltyDay {
            get {
                return this.limitPenaltyDayField;
            }
            set {
                this.limitPenaltyDayField = value;
            }
        }

        public System.DateTime limitPenaltyDate {
            get {
                return this.limitPenaltyDateField;
            }
            set {
                this.limitPenaltyDateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool limitPenaltyDateSpecified {
            get {
                return this.limitPenaltyDateFieldSpecified;
            }
            set {
                this.limitPenaltyDateFieldSpecified = value;
            }
        }

        public System.DateTime loanPaperDate {
            get {
                return this.loanPaperDateField;
            }
            set {
                this.loanPaperDateField = value;
            }
        }

        public string sanctRefNum {
            get {
                return this.sanctRefNumField;
            }
            set {
                this.sanctRefNumField = value;
            }
        }

        public string sanctLevelCodeRefCode {
            get {
                return this.sanctLevelCodeRefCodeField;
            }
            set {
                this.sanctLevelCodeRefCodeField = value;
            }
        }

        public string sanctAuthCodeRefCode {
            get {
                return this.sanctAuthCodeRefCodeField;
            }
            set {
                this.sanctAuthCodeRefCodeField = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/LIM_ChgSanctionLimit/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/products/loans/LIM_ChgSanctionLimit/1.0", IsNullable=false)]
    public partial class chgSanctionLimitResponse {
        
        private activitiesActivityResult[] activitiesField;

        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://rb.cz/dictionary/technical/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("activityResult", IsNullable=false)]
        public activitiesActivityResult[] activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
    public partial class activitiesActivityResult {
        
        private string activityIdField;
        
        private string resultCodeField;
        
        private string errorCodeField;
        
        private string errorDescriptionField;
        
        private activitiesActivityResultActivityData[] dataField;

        public string activityId {
            get {
                return this.activityIdField;
            }
            set {
                this.activityIdField = value;
            }
        }

        public string resultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }

        public string errorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }

        public string errorDescription {
            get {
                return this.errorDescriptionField;
            }
            set {
                this.errorDescriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("activityData", IsNullable=false)]
        public activitiesActivityResultActivityData[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
    public partial class activitiesActivityResultActivityData {
        
        private string xpathField;
        
        private string valueField;

        public string xpath {
            get {
                return this.xpathField;
            }
            set {
                this.xpathField = value;
            }
        }

        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
