// TIF_00001 GetStatus: request (no data) and response.
namespace NORSATIX.Isor.Integration.ESB.TIF_00001_GetStatus {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/technical/TIF_GetStatus/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/technical/TIF_GetStatus/1.0", IsNullable=false)]
    public partial class comGetStatusRequest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/services/technical/TIF_GetStatus/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/services/technical/TIF_GetStatus/1.0", IsNullable=false)]
    public partial class comGetStatusResponse {
        
        private long sTATUS_CODEField;
        
        private string sTATUS_DESCField;
        
        private string rESULT_CODEField;
        
        private string eRROR_CODEField;
        
        private string eRROR_DESCField;
        
        public long STATUS_CODE {
            get {
                return this.sTATUS_CODEField;
            }
            set {
                this.sTATUS_CODEField = value;
            }
        }
        
        public string STATUS_DESC {
            get {
                return this.sTATUS_DESCField;
            }
            set {
                this.sTATUS_DESCField = value;
            }
        }
        
        public string RESULT_CODE {
            get {
                return this.rESULT_CODEField;
            }
            set {
                this.rESULT_CODEField = value;
            }
        }
        
        public string ERROR_CODE {
            get {
                return this.eRROR_CODEField;
            }
            set {
                this.eRROR_CODEField = value;
            }
        }
        
        public string ERROR_DESC {
            get {
                return this.eRROR_DESCField;
            }
            set {
                this.eRROR_DESCField = value;
            }
        }
    }
}
