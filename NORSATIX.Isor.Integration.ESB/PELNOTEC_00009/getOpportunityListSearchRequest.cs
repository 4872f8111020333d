namespace NORSATIX.Isor.Integration.ESB.PELNOTEC_00009 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/party/PELNOTEC_GetOpportunityListSearch/1.1", IsNullable=false)]
    public class getOpportunityListSearchRequest {
        
        private getOpportunityListSearchRequestSearchCriteria searchCriteriaField;

        public getOpportunityListSearchRequestSearchCriteria SearchCriteria {
            get {
                return this.searchCriteriaField;
            }
            set {
                this.searchCriteriaField = value;
            }
        }
    }
}
