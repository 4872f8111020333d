using System.Xml.Serialization;
using NORSATIX.Isor.Integration.ESB.LOA_00016;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/dictionary/technical/")]
public partial class EnterpriseServiceResultActivityResultActivityData {
    
    private string xpathField;
    
    private string valueField;
    
    public string xpath {
        get {
            return this.xpathField;
        }
        set {
            this.xpathField = value;
        }
    }
    
    public string value {
        get {
            return this.valueField;
        }
        set {
            this.valueField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://bank.example/dictionary/technical/")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://bank.example/dictionary/technical/", IsNullable=false)]
public partial class activities {
    
    private activitiesActivityResult[] activityResultField;
    
    [System.Xml.Serialization.XmlElementAttribute("activityResult")]
    public activitiesActivityResult[] activityResult {
        get {
            return this.activityResultField;
        }
        set {
            this.activityResultField = value;
        }
    }
}
