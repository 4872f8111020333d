#pragma warning disable 1591

using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ESSLimitLimitSublimit {
    
    private long sublimitIdField;
    
    private string limitNameField;
    
    private System.Nullable<decimal> amountField;
    
    private string currencyField;
    
    private System.Nullable<System.DateTime> dateOfExpiryField;
    
    private System.Nullable<System.DateTime> lastAvailbilityDateField;
    
    private long[] idCollateralsField;
    
    private ESSLimitLimitSublimitPartner[] listOfPartnersField;
    
    private bool securedField;
    
    private bool multicurrencyField;
    
    private bool multicustomerField;
    
    private string sppiStatusField;

    public ESSLimitLimitSublimit() {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long SublimitID {
        get {
            return this.sublimitIdField;
        }
        set {
            this.sublimitIdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string LimitName {
        get {
            return this.limitNameField;
        }
        set {
            this.limitNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Nullable<decimal> Amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Nullable<System.DateTime> DateOfExpiry {
        get {
            return this.dateOfExpiryField;
        }
        set {
            this.dateOfExpiryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Nullable<System.DateTime> LastAvailbilityDate {
        get {
            return this.lastAvailbilityDateField;
        }
        set {
            this.lastAvailbilityDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute(typeof(long), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public long[] IdCollaterals {
        get {
            return this.idCollateralsField;
        }
        set {
            this.idCollateralsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Partner", typeof(ESSLimitLimitSublimitPartner), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public ESSLimitLimitSublimitPartner[] ListOfPartners {
        get {
            return this.listOfPartnersField;
        }
        set {
            this.listOfPartnersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Secured {
        get {
            return this.securedField;
        }
        set {
            this.securedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Multicurrency {
        get {
            return this.multicurrencyField;
        }
        set {
            this.multicurrencyField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Multicustomer {
        get {
            return this.multicustomerField;
        }
        set {
            this.multicustomerField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string SppiStatus {
        get {
            return this.sppiStatusField;
        }
        set {
            this.sppiStatusField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ESSLimitLimitSublimitPartner {
    
    private long idPartnerField;

    public ESSLimitLimitSublimitPartner() {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public long IdPartner {
        get {
            return this.idPartnerField;
        }
        set {
            this.idPartnerField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class ESSLimitFee {
    
    private string typeField;
    
    private string amountField;

    public ESSLimitFee() {
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Amount {
        get {
            return this.amountField;
        }
        set {
            this.amountField = value;
        }
    }
}

#pragma warning restore 1591
