using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ESSLimit {
    
    private long idField;
    
    private long idVersionField;
    
    private ESSLimitLimit limitField;
    
    private ESSLimitFee[] feesField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long ID {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public long IdVersion {
        get {
            return this.idVersionField;
        }
        set {
            this.idVersionField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public ESSLimitLimit Limit {
        get {
            return this.limitField;
        }
        set {
            this.limitField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Fee", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public ESSLimitFee[] Fees {
        get {
            return this.feesField;
        }
        set {
            this.feesField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class ESSLimitLimit {
    
    private System.Nullable<System.DateTime> reviewDateField;
    
    private string accountOfficerField;
    
    private System.Nullable<decimal> amountField;
    
    private string currencyField;
    
    private System.Nullable<System.DateTime> startDateField;
    
    private System.Nullable<System.DateTime> dateOfExpiryField;
    
    private System.Nullable<System.DateTime> lastAvailbilityDateField;
    
    private string limitNameField;
    
    private string revolvingField;
    
    private string committedField;
    
    private long[] idCollateralsField;
    
    private ESSLimitLimitPartner[] listOfPartnersField;
    
    private ESSLimitLimitSublimit[] listOfSublimitsField;
    
    private bool securedField;
    
    private bool multicurrencyField;
    
    private bool multicustomerField;
    
    private long[] idForbearanceFlagsField;
    
    private string sppiStatusField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.Nullable<System.DateTime> ReviewDate {
        get {
            return this.reviewDateField;
        }
        set {
            this.reviewDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string AccountOfficer {
        get {
            return this.accountOfficerField;
        }
        set {
            this.accountOfficerField = value;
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
    public System.Nullable<System.DateTime> StartDate {
        get {
            return this.startDateField;
        }
        set {
            this.startDateField = value;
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
    public string Revolving {
        get {
            return this.revolvingField;
        }
        set {
            this.revolvingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Committed {
        get {
            return this.committedField;
        }
        set {
            this.committedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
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
    [System.Xml.Serialization.XmlArrayItemAttribute("Partner", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public ESSLimitLimitPartner[] ListOfPartners {
        get {
            return this.listOfPartnersField;
        }
        set {
            this.listOfPartnersField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute("Sublimit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public ESSLimitLimitSublimit[] ListOfSublimits {
        get {
            return this.listOfSublimitsField;
        }
        set {
            this.listOfSublimitsField = value;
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
    [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
    [System.Xml.Serialization.XmlArrayItemAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
    public long[] IdForbearanceFlags {
        get {
            return this.idForbearanceFlagsField;
        }
        set {
            this.idForbearanceFlagsField = value;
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
public class ESSLimitLimitPartner {
    
    private long idPartnerField;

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
