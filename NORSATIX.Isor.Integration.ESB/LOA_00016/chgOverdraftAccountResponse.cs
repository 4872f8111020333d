namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0", IsNullable=false)]
    public class chgOverdraftAccountResponse {
        
        private activitiesActivityResult[] activitiesField;

        private chgOverdraftAccountResponseResponse responseField;

        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://bank.example/dictionary/technical/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("activityResult", IsNullable=false)]
        public activitiesActivityResult[] activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
            }
        }
        
        public chgOverdraftAccountResponseResponse response {
            get {
                return this.responseField;
            }
            set {
                this.responseField = value;
            }
        }
    }
}
