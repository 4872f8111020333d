namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class chgOverdraftAccountResponseResponse {
        
        private string accountIdField;

        private chgOverdraftAccountResponseResponseAccountType accountTypeField;

        private string accountCurrentField;

        public string accountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        public chgOverdraftAccountResponseResponseAccountType AccountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }
        
        public string accountCurrent {
            get {
                return this.accountCurrentField;
            }
            set {
                this.accountCurrentField = value;
            }
        }
    }
}
