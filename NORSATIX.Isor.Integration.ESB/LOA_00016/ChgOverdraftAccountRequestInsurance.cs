namespace NORSATIX.Isor.Integration.ESB.LOA_00016 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/products/loans/corporate/LOA_ChgOverdraftAccount/1.0")]
    public class ChgOverdraftAccountRequestInsurance {
        
        private ChgOverdraftAccountRequestInsuranceInbuiltInsurance[] inbuiltInsurancesField;

        private ChgOverdraftAccountRequestInsuranceOptionalInsurance[] optionalInsurancesField;

        [System.Xml.Serialization.XmlArrayItemAttribute("inbuiltInsurance", IsNullable=false)]
        public ChgOverdraftAccountRequestInsuranceInbuiltInsurance[] inbuiltInsurances {
            get {
                return this.inbuiltInsurancesField;
            }
            set {
                this.inbuiltInsurancesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("optionalInsurance", IsNullable=false)]
        public ChgOverdraftAccountRequestInsuranceOptionalInsurance[] optionalInsurances {
            get {
                return this.optionalInsurancesField;
            }
            set {
                this.optionalInsurancesField = value;
            }
        }
    }
}
