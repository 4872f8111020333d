namespace NORSATIX.Isor.Integration.ESB.LOA_00015 {
    [System.Xml.Serialization.XmlType(AnonymousType=true, Namespace="http://rb.cz/dictionary/technical/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public partial class activitiesActivityResultActivityData {
        
        private string xpathField;
        
        private string valueField;
        
        /// <remarks/>
        public string xpath {
            get {
                return this.xpathField;
            }
            set {
                this.xpathField = value;
            }
        }
        
        /// <remarks/>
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
