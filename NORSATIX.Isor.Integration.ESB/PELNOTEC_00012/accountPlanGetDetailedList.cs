// PELNOTEC_00012 AccountPlanGetDetailedList: request and response.
namespace NORSATIX.Isor.Integration.ESB.PELNOTEC_00012 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0", IsNullable=false)]
    public partial class accountPlanGetDetailedListRequest {
        
        private accountPlanGetDetailedListRequestSearchCriteria searchCriteriaField;
        
        public accountPlanGetDetailedListRequestSearchCriteria SearchCriteria {
            get {
                return this.searchCriteriaField;
            }
            set {
                this.searchCriteriaField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    public partial class accountPlanGetDetailedListRequestSearchCriteria {
        
        private string partyIDField;
        
        public string PartyID {
            get {
                return this.partyIDField;
            }
            set {
                this.partyIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0", IsNullable=false)]
    public partial class accountPlanGetDetailedListResponse {
        
        private accountPlanGetDetailedListResponseResponse responseField;
        
        public accountPlanGetDetailedListResponseResponse response {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    public partial class accountPlanGetDetailedListResponseResponse {
        
        private accountPlanGetDetailedListResponseResponseCustomer customerField;
        
        public accountPlanGetDetailedListResponseResponseCustomer Customer {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    public partial class accountPlanGetDetailedListResponseResponseCustomer {
        
        private accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial[] listOfRBAPClientPotencialField;
        
        private accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage[] listOfRBAPProductUsageField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RBAPClientPotencial", IsNullable=false)]
        public accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial[] ListOfRBAPClientPotencial {
            get {
                return this.listOfRBAPClientPotencialField;
            }
            set {
                this.listOfRBAPClientPotencialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("RBAPProductUsage", IsNullable=false)]
        public accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage[] ListOfRBAPProductUsage {
            get {
                return this.listOfRBAPProductUsageField;
            }
            set {
                this.listOfRBAPProductUsageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    public partial class accountPlanGetDetailedListResponseResponseCustomerRBAPClientPotencial {
        
        private decimal? totalCreditVolumeField;
        
        private decimal tORTELIXCreditVolumeField;
        
        private decimal actualROSCCField;
        
        private decimal? actualRORWAField;
        
        public decimal? TotalCreditVolume {
            get {
                return this.totalCreditVolumeField;
            }
            set {
                this.totalCreditVolumeField = value;
            }
        }
        
        public decimal TORTELIXCreditVolume {
            get {
                return this.tORTELIXCreditVolumeField;
            }
            set {
                this.tORTELIXCreditVolumeField = value;
            }
        }
        
        public decimal ActualROSCC {
            get {
                return this.actualROSCCField;
            }
            set {
                this.actualROSCCField = value;
            }
        }
        
        public decimal? ActualRORWA {
            get {
                return this.actualRORWAField;
            }
            set {
                this.actualRORWAField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_AccountPlanGetDetailedList/1.0")]
    public partial class accountPlanGetDetailedListResponseResponseCustomerRBAPProductUsage {
        
        private string rBProductCategoryNumberField;
        
        private string nameField;
        
        private decimal volumeField;
        
        private int numberOfAccountsField;
        
        public string RBProductCategoryNumber {
            get {
                return this.rBProductCategoryNumberField;
            }
            set {
                this.rBProductCategoryNumberField = value;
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
        
        public decimal Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
            }
        }
        
        public int NumberOfAccounts {
            get {
                return this.numberOfAccountsField;
            }
            set {
                this.numberOfAccountsField = value;
            }
        }
    }
}
