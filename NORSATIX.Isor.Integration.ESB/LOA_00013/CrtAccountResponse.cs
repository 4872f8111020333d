namespace NORSATIX.Isor.Integration.ESB.LOA_00013 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0", IsNullable=false)]
    public class CrtAccountResponse {
        
        private activitiesActivityResult[] activitiesField;
        
        private CrtAccountResponseResponse responseField;
        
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
        
        public CrtAccountResponseResponse response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
    public class activitiesActivityResult {
        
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
    public class activitiesActivityResultActivityData {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://rb.cz/services/products/loans/corporate/LOA_CrtCorporateAccount/1.0")]
    public class CrtAccountResponseResponse {
        
        private string accountNumberField;
        
        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
    }
}
