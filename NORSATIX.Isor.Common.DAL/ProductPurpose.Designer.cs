namespace NORSATIX.Isor.Common.DAL
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="ProductPurpose")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class ProductPurpose : global::System.Data.Objects.DataClasses.EntityObject, global::NORSATIX.Isor.Common.Data.ICodebook
    {
        #region Interface Implementation

        public string DisplayField { get => ToString(); }

        public long Id { get => IdProductPurpose; }

        #endregion Interface Implementation

        #region Object ToString

        /// <summary>
        /// Creates a string representation of the current System.Object with only name of the object.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString() => this.ToStringSimple();

        #endregion Object ToString

        #region Factory Method
    
        /// <summary>
        /// Create a new ProductPurpose object.
        /// </summary>
        /// <param name="idProductPurpose">Initial value of the IdProductPurpose property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static ProductPurpose CreateProductPurpose(global::System.Int64 idProductPurpose, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            ProductPurpose productPurpose = new ProductPurpose();
            productPurpose.IdProductPurpose = idProductPurpose;
            productPurpose.Name = name;
            productPurpose.ValidFrom = validFrom;
            productPurpose.CreatedByOfficerId = createdByOfficerId;
            productPurpose.Created = created;
            productPurpose.Lastmodified = lastmodified;
            productPurpose.IsActive = isActive;
            return productPurpose;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IdProductPurpose
        {
            get
            {
                return _IdProductPurpose;
            }
            set
            {
                if (_IdProductPurpose != value)
                {
                    OnIdProductPurposeChanging(value);
                    ReportPropertyChanging("IdProductPurpose");
                    _IdProductPurpose = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdProductPurpose");
                    OnIdProductPurposeChanged();
                }
            }
        }
        private global::System.Int64 _IdProductPurpose;
        partial void OnIdProductPurposeChanging(global::System.Int64 value);
        partial void OnIdProductPurposeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NameCz
        {
            get
            {
                return _NameCz;
            }
            set
            {
                if (_NameCz != value)
                {
                    OnNameCzChanging(value);
                    ReportPropertyChanging("NameCz");
                    _NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private global::System.String _NameCz;
        partial void OnNameCzChanging(global::System.String value);
        partial void OnNameCzChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                    OnValidFromChanged();
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                    OnCreatedByOfficerIdChanged();
                }
            }
        }
        private global::System.Decimal _CreatedByOfficerId;
        partial void OnCreatedByOfficerIdChanging(global::System.Decimal value);
        partial void OnCreatedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                    OnCreatedChanged();
                }
            }
        }
        private global::System.DateTime _Created;
        partial void OnCreatedChanging(global::System.DateTime value);
        partial void OnCreatedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private global::System.Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                    OnLastmodifiedChanged();
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        partial void OnLastmodifiedChanging(global::System.DateTime value);
        partial void OnLastmodifiedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RateCode")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class RateCode : global::System.Data.Objects.DataClasses.EntityObject, global::NORSATIX.Isor.Common.Data.ICodebook
    {
        #region Object ToString

        /// <summary>
        /// Creates a string representation of the current System.Object with only code and name of the object.
        /// </summary>
        /// <returns>string</returns>
        public override string ToString() => this.ToStringWithCode();

        #endregion Object ToString

        #region Interface Implementation

        public string DisplayField { get => ToString(); }

        public long Id { get => IdRateCode; }

        #endregion Interface Implementation

        #region Factory Method
    
        /// <summary>
        /// Create a new RateCode object.
        /// </summary>
        /// <param name="idRateCode">Initial value of the IdRateCode property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RateCode CreateRateCode(global::System.Int64 idRateCode, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            RateCode rateCode = new RateCode();
            rateCode.IdRateCode = idRateCode;
            rateCode.Name = name;
            rateCode.ValidFrom = validFrom;
            rateCode.CreatedByOfficerId = createdByOfficerId;
            rateCode.Created = created;
            rateCode.Lastmodified = lastmodified;
            rateCode.IsActive = isActive;
            return rateCode;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 IdRateCode
        {
            get
            {
                return _IdRateCode;
            }
            set
            {
                if (_IdRateCode != value)
                {
                    OnIdRateCodeChanging(value);
                    ReportPropertyChanging("IdRateCode");
                    _IdRateCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdRateCode");
                    OnIdRateCodeChanged();
                }
            }
        }
        private global::System.Int64 _IdRateCode;
        partial void OnIdRateCodeChanging(global::System.Int64 value);
        partial void OnIdRateCodeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NameCz
        {
            get
            {
                return _NameCz;
            }
            set
            {
                if (_NameCz != value)
                {
                    OnNameCzChanging(value);
                    ReportPropertyChanging("NameCz");
                    _NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private global::System.String _NameCz;
        partial void OnNameCzChanging(global::System.String value);
        partial void OnNameCzChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                    OnValidFromChanged();
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                    OnCreatedByOfficerIdChanged();
                }
            }
        }
        private global::System.Decimal _CreatedByOfficerId;
        partial void OnCreatedByOfficerIdChanging(global::System.Decimal value);
        partial void OnCreatedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                    OnCreatedChanged();
                }
            }
        }
        private global::System.DateTime _Created;
        partial void OnCreatedChanging(global::System.DateTime value);
        partial void OnCreatedChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private global::System.Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(global::System.Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                    OnLastmodifiedChanged();
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        partial void OnLastmodifiedChanging(global::System.DateTime value);
        partial void OnLastmodifiedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        #endregion
        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCode_RateCodCt2RateCod", "RateCodCt2RateCods")]
        public global::System.Data.Objects.DataClasses.EntityCollection<RateCodCt2RateCod> RateCodCt2RateCods
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RateCodCt2RateCod>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCodCt2RateCods");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RateCodCt2RateCod>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCodCt2RateCods", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
