// PELNOTEC_00009 search criteria and response (the rest of getOpportunityListSearchRequest is in getOpportunityListSearchRequest.cs).
namespace NORSATIX.Isor.Integration.ESB.PELNOTEC_00009 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    public partial class getOpportunityListSearchRequestSearchCriteria {
        
        private string partyIDField;
        
        private string rBTypeField;
        
        private string rBProductCategoryNumberField;
        
        public string PartyID {
            get {
                return this.partyIDField;
            }
            set {
                this.partyIDField = value;
            }
        }
        
        public string RBType {
            get {
                return this.rBTypeField;
            }
            set {
                this.rBTypeField = value;
            }
        }
        
        public string RBProductCategoryNumber {
            get {
                return this.rBProductCategoryNumberField;
            }
            set {
                this.rBProductCategoryNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1", IsNullable=false)]
    public partial class getOpportunityListSearchResponse {
        
        private getOpportunityListSearchResponseResponse responseField;
        
        public getOpportunityListSearchResponseResponse response {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    public partial class getOpportunityListSearchResponseResponse {
        
        private getOpportunityListSearchResponseResponseCustomer customerField;
        
        public getOpportunityListSearchResponseResponseCustomer Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    public partial class getOpportunityListSearchResponseResponseCustomer {
        
        private getOpportunityListSearchResponseResponseCustomerOpportunity[] listOfOpportunityField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Opportunity", IsNullable=false)]
        public getOpportunityListSearchResponseResponseCustomerOpportunity[] ListOfOpportunity {
            get {
                return this.listOfOpportunityField;
            }
            set {
                this.listOfOpportunityField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    public partial class getOpportunityListSearchResponseResponseCustomerOpportunity {
        
        private string rBOpportunityIDField;
        
        private string nameField;
        
        public string RBOpportunityID {
            get {
                return this.rBOpportunityIDField;
            }
            set {
                this.rBOpportunityIDField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
