// PELNOTEC_00011 UploadApplication: request and response.
namespace NORSATIX.Isor.Integration.ESB.PELNOTEC_00011 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0", IsNullable=false)]
    public partial class uploadApplicationRequest {
        
        private uploadApplicationRequestCustomer customerField;
        
        public uploadApplicationRequestCustomer Customer {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationRequestCustomer {
        
        private string partyIDField;
        
        private uploadApplicationRequestCustomerApplicationContainer applicationContainerField;
        
        public string PartyID {
            get {
                return this.partyIDField;
            }
            set {
                this.partyIDField = value;
            }
        }
        
        public uploadApplicationRequestCustomerApplicationContainer ApplicationContainer {
            get {
                return this.applicationContainerField;
            }
            set {
                this.applicationContainerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationRequestCustomerApplicationContainer {
        
        private uploadApplicationRequestCustomerApplicationContainerApplication applicationField;
        
        public uploadApplicationRequestCustomerApplicationContainerApplication Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationRequestCustomerApplicationContainerApplication {
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0", IsNullable=false)]
    public partial class uploadApplicationResponse {
        
        private uploadApplicationResponseResponse responseField;
        
        public uploadApplicationResponseResponse response {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationResponseResponse {
        
        private uploadApplicationResponseResponseCustomer customerField;
        
        public uploadApplicationResponseResponseCustomer Customer {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationResponseResponseCustomer {
        
        private uploadApplicationResponseResponseCustomerApplicationContainer applicationContainerField;
        
        public uploadApplicationResponseResponseCustomerApplicationContainer ApplicationContainer {
            get {
                return this.applicationContainerField;
            }
            set {
                this.applicationContainerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationResponseResponseCustomerApplicationContainer {
        
        private uploadApplicationResponseResponseCustomerApplicationContainerApplication applicationField;
        
        public uploadApplicationResponseResponseCustomerApplicationContainerApplication Application {
            get {
                return this.applicationField;
            }
            set {
                this.applicationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_UploadApplication/1.0")]
    public partial class uploadApplicationResponseResponseCustomerApplicationContainerApplication {
        
        private string rBApplicationIDField;
        
        public string RBApplicationID {
            get {
                return this.rBApplicationIDField;
            }
            set {
                this.rBApplicationIDField = value;
            }
        }
    }
}
