namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class chgOverdraftAccountResponseResponseAccountType {
        
        private string schemeCodeField;

        private string schemeTypeField;

        public string schemeCode {
            get {
                return this.schemeCodeField;
            }
            set {
                this.schemeCodeField = value;
            }
        }
        
        public string schemeType {
            get {
                return this.schemeTypeField;
            }
            set {
                this.schemeTypeField = value;
            }
        }
    }
}
