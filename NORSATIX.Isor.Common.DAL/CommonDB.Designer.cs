#pragma warning disable 1591

namespace NORSATIX.Isor.Common.DAL {
    /// <summary>
    /// There are no comments for NORSATIX.Isor.Common.DAL.FeeType in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="FeeType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class FeeType : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new FeeType object.
        /// </summary>
        /// <param name="idFeeType">Initial value of IdFeeType.</param>
        /// <param name="name">Initial value of Name.</param>
        /// <param name="validFrom">Initial value of ValidFrom.</param>
        /// <param name="createdByOfficerId">Initial value of CreatedByOfficerId.</param>
        /// <param name="created">Initial value of Created.</param>
        /// <param name="lastmodified">Initial value of Lastmodified.</param>
        /// <param name="isActive">Initial value of IsActive.</param>
        public static FeeType CreateFeeType(long idFeeType, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive) {
            FeeType feeType = new FeeType();
            feeType.IdFeeType = idFeeType;
            feeType.Name = name;
            feeType.ValidFrom = validFrom;
            feeType.CreatedByOfficerId = createdByOfficerId;
            feeType.Created = created;
            feeType.Lastmodified = lastmodified;
            feeType.IsActive = isActive;
            return feeType;
        }
        /// <summary>
        /// There are no comments for Property IdFeeType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdFeeType {
            get {
                return _IdFeeType;
            }
            set {
                if (_IdFeeType != value) {
                    ReportPropertyChanging("IdFeeType");
                    _IdFeeType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdFeeType");
                }
            }
        }
        private long _IdFeeType;
    
        /// <summary>
        /// There are no comments for Property Code in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                if (_Code != value)
                {
                    ReportPropertyChanging("Code");
                    _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                }
            }
        }
        private string _Code;
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (_Name != value)
                {
                    ReportPropertyChanging("Name");
                    _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
    
        /// <summary>
        /// There are no comments for Property NameCz in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NameCz
        {
            get
            {
                return _NameCz;
            }
            set
            {
                if (_NameCz != value)
                {
                    ReportPropertyChanging("NameCz");
                    _NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                }
            }
        }
        private string _NameCz;
    
        /// <summary>
        /// There are no comments for Property ValidFrom in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom {
            get {
                return _ValidFrom;
            }
            set {
                if (_ValidFrom != value) {
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
    
        /// <summary>
        /// There are no comments for Property ValidTo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo {
            get {
                return _ValidTo;
            }
            set {
                if (_ValidTo != value) {
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
    
        /// <summary>
        /// There are no comments for Property CreatedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreatedByOfficerId {
            get {
                return _CreatedByOfficerId;
            }
            set {
                if (_CreatedByOfficerId != value) {
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Created in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Created {
            get {
                return _Created;
            }
            set {
                if (_Created != value) {
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
    
        /// <summary>
        /// There are no comments for Property ModifiedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> ModifiedByOfficerId {
            get {
                return _ModifiedByOfficerId;
            }
            set {
                if (_ModifiedByOfficerId != value) {
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private global::System.Nullable<decimal> _ModifiedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Lastmodified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified {
            get {
                return _Lastmodified;
            }
            set {
                if (_Lastmodified != value) {
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
    
        /// <summary>
        /// There are no comments for Property IsActive in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return _IsActive;
            }
            set {
                if (_IsActive != value) {
                    ReportPropertyChanging("IsActive");
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;
    }
    
    /// <summary>
    /// There are no comments for NORSATIX.Isor.Common.DAL.Currency2SchCod in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="Currency2SchCod")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Currency2SchCod : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Currency2SchCod object.
        /// </summary>
        /// <param name="idCurrency2SchCod">Initial value of IdCurrency2SchCod.</param>
        /// <param name="validFrom">Initial value of ValidFrom.</param>
        /// <param name="createdByOfficerId">Initial value of CreatedByOfficerId.</param>
        /// <param name="created">Initial value of Created.</param>
        /// <param name="lastmodified">Initial value of Lastmodified.</param>
        /// <param name="isActive">Initial value of IsActive.</param>
        public static Currency2SchCod CreateCurrency2SchCod(long idCurrency2SchCod, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive) {
            Currency2SchCod currency2SchCod = new Currency2SchCod();
            currency2SchCod.IdCurrency2SchCod = idCurrency2SchCod;
            currency2SchCod.ValidFrom = validFrom;
            currency2SchCod.CreatedByOfficerId = createdByOfficerId;
            currency2SchCod.Created = created;
            currency2SchCod.Lastmodified = lastmodified;
            currency2SchCod.IsActive = isActive;
            return currency2SchCod;
        }
        /// <summary>
        /// There are no comments for Property IdCurrency2SchCod in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdCurrency2SchCod {
            get {
                return _IdCurrency2SchCod;
            }
            set {
                if (_IdCurrency2SchCod != value) {
                    ReportPropertyChanging("IdCurrency2SchCod");
                    _IdCurrency2SchCod = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdCurrency2SchCod");
                }
            }
        }
        private long _IdCurrency2SchCod;
    
        /// <summary>
        /// There are no comments for Property ValidFrom in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom {
            get {
                return _ValidFrom;
            }
            set {
                if (_ValidFrom != value) {
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
    
        /// <summary>
        /// There are no comments for Property ValidTo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo {
            get {
                return _ValidTo;
            }
            set {
                if (_ValidTo != value) {
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
    
        /// <summary>
        /// There are no comments for Property CreatedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreatedByOfficerId {
            get {
                return _CreatedByOfficerId;
            }
            set {
                if (_CreatedByOfficerId != value) {
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Created in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Created {
            get {
                return _Created;
            }
            set {
                if (_Created != value) {
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
    
        /// <summary>
        /// There are no comments for Property ModifiedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> ModifiedByOfficerId {
            get {
                return _ModifiedByOfficerId;
            }
            set {
                if (_ModifiedByOfficerId != value) {
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private global::System.Nullable<decimal> _ModifiedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Lastmodified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified {
            get {
                return _Lastmodified;
            }
            set {
                if (_Lastmodified != value) {
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
    
        /// <summary>
        /// There are no comments for Property IsActive in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return _IsActive;
            }
            set {
                if (_IsActive != value) {
                    ReportPropertyChanging("IsActive");
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_Currency2SchCod", "SchemeCode")]
        public NORSATIX.Isor.Common.DAL.SchemeCode SchemeCode {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "SchemeCode").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "SchemeCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<NORSATIX.Isor.Common.DAL.SchemeCode> SchemeCodeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "SchemeCode");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "SchemeCode", value);
                }
                else {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "SchemeCode").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "Currency_Currency2SchCod", "Currency")]
        public Currency Currency {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Currency> CurrencyReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Currency>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency", value);
                }
                else {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Currency>("NORSATIX.Isor.Common.DAL.Currency_Currency2SchCod", "Currency").Value = null;
                }
            }
        }
    }
    
    /// <summary>
    /// There are no comments for NORSATIX.Isor.Common.DAL.EventId2EventType in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="EventId2EventType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class EventId2EventType : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new EventId2EventType object.
        /// </summary>
        /// <param name="idEventId2EventType">Initial value of IdEventId2EventType.</param>
        /// <param name="validFrom">Initial value of ValidFrom.</param>
        /// <param name="createdByOfficerId">Initial value of CreatedByOfficerId.</param>
        /// <param name="created">Initial value of Created.</param>
        /// <param name="lastmodified">Initial value of Lastmodified.</param>
        /// <param name="isActive">Initial value of IsActive.</param>
        public static EventId2EventType CreateEventId2EventType(long idEventId2EventType, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive) {
            EventId2EventType eventId2EventType = new EventId2EventType();
            eventId2EventType.IdEventId2EventType = idEventId2EventType;
            eventId2EventType.ValidFrom = validFrom;
            eventId2EventType.CreatedByOfficerId = createdByOfficerId;
            eventId2EventType.Created = created;
            eventId2EventType.Lastmodified = lastmodified;
            eventId2EventType.IsActive = isActive;
            return eventId2EventType;
        }
        /// <summary>
        /// There are no comments for Property IdEventId2EventType in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IdEventId2EventType {
            get {
                return _IdEventId2EventType;
            }
            set {
                if (_IdEventId2EventType != value) {
                    ReportPropertyChanging("IdEventId2EventType");
                    _IdEventId2EventType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdEventId2EventType");
                }
            }
        }
        private long _IdEventId2EventType;
    
        /// <summary>
        /// There are no comments for Property ValidFrom in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ValidFrom {
            get {
                return _ValidFrom;
            }
            set {
                if (_ValidFrom != value) {
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
    
        /// <summary>
        /// There are no comments for Property ValidTo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ValidTo {
            get {
                return _ValidTo;
            }
            set {
                if (_ValidTo != value) {
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _ValidTo;
    
        /// <summary>
        /// There are no comments for Property CreatedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreatedByOfficerId {
            get {
                return _CreatedByOfficerId;
            }
            set {
                if (_CreatedByOfficerId != value) {
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Created in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Created {
            get {
                return _Created;
            }
            set {
                if (_Created != value) {
                    ReportPropertyChanging("Created");
                    _Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
    
        /// <summary>
        /// There are no comments for Property ModifiedByOfficerId in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> ModifiedByOfficerId {
            get {
                return _ModifiedByOfficerId;
            }
            set {
                if (_ModifiedByOfficerId != value) {
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private global::System.Nullable<decimal> _ModifiedByOfficerId;
    
        /// <summary>
        /// There are no comments for Property Lastmodified in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Lastmodified {
            get {
                return _Lastmodified;
            }
            set {
                if (_Lastmodified != value) {
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
    
        /// <summary>
        /// There are no comments for Property IsActive in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return _IsActive;
            }
            set {
                if (_IsActive != value) {
                    ReportPropertyChanging("IsActive");
                    _IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_EventId2EventType", "SchemeCode")]
        public NORSATIX.Isor.Common.DAL.SchemeCode SchemeCode {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "SchemeCode").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "SchemeCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<NORSATIX.Isor.Common.DAL.SchemeCode> SchemeCodeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "SchemeCode");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "SchemeCode", value);
                }
                else {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.SchemeCode>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "SchemeCode").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "EventType_EventId2EventType", "EventType")]
        public NORSATIX.Isor.Common.DAL.EventType EventType {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventType").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<NORSATIX.Isor.Common.DAL.EventType> EventTypeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.Common.DAL.EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventType", value);
                }
                else {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventType").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "EventId_EventId2EventType", "EventId")]
        public NORSATIX.Isor.Common.DAL.EventId EventId {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventId>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventId>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<NORSATIX.Isor.Common.DAL.EventId> EventIdReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventId>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NORSATIX.Isor.Common.DAL.EventId>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId", value);
                }
                else {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NORSATIX.Isor.Common.DAL.EventId>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId").Value = null;
                }
            }
        }
    }
}

#pragma warning restore 1591
