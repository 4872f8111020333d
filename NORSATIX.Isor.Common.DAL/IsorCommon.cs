/*
 * Defines three Entity Framework entity classes built on EntityObject, each keyed by an Int64 id
 * and carrying a ValidFrom date with an optional ValidTo, decimal officer ids for creator and last
 * modifier, Created and Lastmodified timestamps, an IsActive flag, and two references to other
 * entity types. Every scalar setter runs the same sequence: an equality check, a partial Changing
 * hook, ReportPropertyChanging, the store, ReportPropertyChanged, then a partial Changed hook, so
 * the change tracker and listeners hear of real changes only. Navigation properties keep no fields
 * and read and write through the RelationshipManager by association and role name. Each static
 * factory fills the non-nullable properties through those same setters.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NORSATIX.Isor.Common.DAL {
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="AccType2ProdClass")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AccType2ProdClass : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new AccType2ProdClass object.
        /// </summary>
        /// <param name="idAccType2ProdClass">Initial value of the IdAccType2ProdClass property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static AccType2ProdClass CreateAccType2ProdClass(global::System.Int64 idAccType2ProdClass, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // The constructor sets nothing, so every backing field starts at its type default (0,
            // DateTime.MinValue, false, null) until the setters below change it.
            AccType2ProdClass accType2ProdClass = new AccType2ProdClass();
            // Goes through the property setter, so the equality guard applies: passing 0 equals
            // the default and raises no events or hooks, while passing 42 runs the full
            // Changing/Changed sequence. The new object is not attached to any context here.
            accType2ProdClass.IdAccType2ProdClass = idAccType2ProdClass;
            accType2ProdClass.ValidFrom = validFrom;
            accType2ProdClass.CreatedByOfficerId = createdByOfficerId;
            accType2ProdClass.Created = created;
            // Taken exactly as given; nothing here derives it from Created or checks that it is
            // not earlier than Created.
            accType2ProdClass.Lastmodified = lastmodified;
            // With isActive false the guard sees the default false and skips the hooks, so
            // OnIsActiveChanged never runs for a new inactive object. Code placed in that hook
            // must not rely on it for initialization.
            accType2ProdClass.IsActive = isActive;
            // ValidTo and ModifiedByOfficerId are not parameters and stay null. The ProductClass
            // and AccountType references stay empty, so the caller assigns them before the object
            // is saved.
            return accType2ProdClass;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdAccType2ProdClass
        {
            get
            {
                // A plain field read. It does not touch the change tracker or load anything.
                return _IdAccType2ProdClass;
            }
            set
            {
                // The equality guard makes writing the current value a no-op. Repeated assignments
                // of the same id therefore raise no events and do not mark the property modified.
                if (_IdAccType2ProdClass != value)
                {
                    // The partial hook sees the new value while the field still holds the old one.
                    // If an implementation throws, the write is abandoned with nothing changed or
                    // reported.
                    OnIdAccType2ProdClassChanging(value);
                    // This property is the entity key. For an entity attached to a context, the
                    // change tracker can refuse a key change by throwing here, before the field is
                    // written.
                    ReportPropertyChanging("IdAccType2ProdClass");
                    // For an Int64, SetValidValue returns the value unchanged. The field is
                    // written only after the Changing notification has returned without error.
                    _IdAccType2ProdClass = StructuralObject.SetValidValue(value);
                    // Raised after the store, so PropertyChanged listeners reading the property
                    // get the new value. For a tracked entity this also records the property as
                    // modified.
                    ReportPropertyChanged("IdAccType2ProdClass");
                    // Runs last, after all notifications. An exception here leaves the new value
                    // already stored and reported.
                    OnIdAccType2ProdClassChanged();
                }
            }
        }
        /// <summary>
        /// The setter is the only write path that notifies. Assigning this field directly bypasses
        /// the hooks and the change tracker.
        /// </summary>
        private global::System.Int64 _IdAccType2ProdClass;
        /// <summary>
        /// Declaration only. If no other part of this partial class implements it, C# drops the
        /// call in the setter along with the evaluation of its argument.
        /// </summary>
        partial void OnIdAccType2ProdClassChanging(global::System.Int64 value);
        partial void OnIdAccType2ProdClassChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                // DateTime equality compares ticks only and ignores Kind. Changing only the Kind,
                // for example from Utc to Local with the same ticks, counts as no change and is
                // not reported.
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    // No check against ValidTo is made, so a ValidFrom later than the current
                    // ValidTo is accepted.
                    _ValidFrom = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                    OnValidFromChanged();
                }
            }
        }
        /// <summary>
        /// Non-nullable, so it always holds a date; until set it is DateTime.MinValue.
        /// </summary>
        private global::System.DateTime _ValidFrom;
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Lifted nullable comparison: null to null is equal and skipped, while null to a
                // date or a date to null counts as a change and is reported.
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    // A null is stored as null. Dates are not compared with ValidFrom here.
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        /// <summary>
        /// Starts null, and the factory leaves it null.
        /// </summary>
        private Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                // Decimal equality ignores scale. Setting 5.00m over a stored 5m is treated as
                // equal, so nothing is reported and the field keeps the old scale.
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    // Passed through unchanged. Nothing here restricts the value to whole numbers
                    // or to positive values.
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                    OnCreatedByOfficerIdChanged();
                }
            }
        }
        /// <summary>
        /// A decimal, not an integer type, so the stored id can carry a fractional part if one is
        /// assigned.
        /// </summary>
        private global::System.Decimal _CreatedByOfficerId;
        partial void OnCreatedByOfficerIdChanging(global::System.Decimal value);
        partial void OnCreatedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                // Same guard as the other DateTime properties. A value differing only in Kind is
                // ignored.
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    // Not filled in automatically. The caller supplies the creation time,
                    // including through the factory.
                    _Created = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Nullable decimal comparison combines both rules: 5m and 5.00m are equal, while
                // null and 0 are unequal, so clearing the value to null is reported.
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    // Setting this does not touch Lastmodified. The two properties are maintained
                    // independently by callers.
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // Only an explicit assignment changes this. Edits to other properties of the
                // entity do not update it here.
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    // Stored as given. Nothing enforces that it moves forward in time.
                    _Lastmodified = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // A boolean flip always passes the guard. Setting the same value twice reports
                // only the first change.
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    // IsActive is independent of ValidFrom and ValidTo. Nothing here deactivates
                    // the row when ValidTo passes.
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to false for an object built with new and not through the factory.
        /// </summary>
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "ProductClass_AccType2ProdClass", "ProductClass")]
        public ProductClass ProductClass
        {
            get
            {
                // Looks up the EntityReference for the association and role named in the strings
                // and returns its current target. The strings must match the association named in
                // the attribute above. The result is null when no related entity is attached or
                // loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "ProductClass").Value;
            }
            // Assigning Value changes the relationship in memory and fixes up the other end. Null
            // removes this entity's link to its ProductClass.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "ProductClass").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProductClass> ProductClassReference
        {
            get
            {
                // Returns the reference object rather than the entity. This gives access to
                // members such as Load, IsLoaded and EntityKey for the related end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "ProductClass");
            }
            set
            {
                // A non-null argument is bound to this entity through InitializeRelatedReference,
                // the path DataContract deserialization takes because this property is a
                // DataMember. A null argument keeps the existing reference and only clears its
                // target.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "ProductClass", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductClass>("NORSATIX.Isor.Common.DAL.ProductClass_AccType2ProdClass", "ProductClass").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "AccountType_AccType2ProdClass", "AccountType")]
        public AccountType AccountType
        {
            get
            {
                // A second, independent association, held by the same RelationshipManager as
                // ProductClass. Reading one does not load the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccountType").Value;
            }
            // Like the ProductClass setter, this goes through the reference's Value, so both sides
            // of the AccountType association stay consistent in memory.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccountType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AccountType> AccountTypeReference
        {
            get
            {
                // Each call asks the RelationshipManager again rather than caching the reference
                // in a field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccountType");
            }
            set
            {
                // After a null assignment, AccountTypeReference still returns a reference object
                // whose Value is null; the property itself does not become null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccountType", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2ProdClass", "AccountType").Value = null;
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RateCodCt2RateCod")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class RateCodCt2RateCod : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new RateCodCt2RateCod object.
        /// </summary>
        /// <param name="idRateCodCt2RateCod">Initial value of the IdRateCodCt2RateCod property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RateCodCt2RateCod CreateRateCodCt2RateCod(global::System.Int64 idRateCodCt2RateCod, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // During this factory no listener can have subscribed to PropertyChanged on a
            // just-created object, so only the partial hooks can react to these assignments.
            RateCodCt2RateCod rateCodCt2RateCod = new RateCodCt2RateCod();
            rateCodCt2RateCod.IdRateCodCt2RateCod = idRateCodCt2RateCod;
            // None of these setters reads another property, so the order of assignment has no
            // effect on the stored values.
            rateCodCt2RateCod.ValidFrom = validFrom;
            rateCodCt2RateCod.CreatedByOfficerId = createdByOfficerId;
            rateCodCt2RateCod.Created = created;
            rateCodCt2RateCod.Lastmodified = lastmodified;
            rateCodCt2RateCod.IsActive = isActive;
            // Returned detached. It must be added to an object context before it can be saved, and
            // its RateCode and RateCodeCategory references are still empty.
            return rateCodCt2RateCod;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdRateCodCt2RateCod
        {
            get
            {
                return _IdRateCodCt2RateCod;
            }
            set
            {
                // A newly set key passes this guard like any other value. The same key value
                // written again is ignored.
                if (_IdRateCodCt2RateCod != value)
                {
                    OnIdRateCodCt2RateCodChanging(value);
                    ReportPropertyChanging("IdRateCodCt2RateCod");
                    // The value is written only after both the partial hook and the change tracker
                    // accepted the change.
                    _IdRateCodCt2RateCod = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdRateCodCt2RateCod");
                    OnIdRateCodCt2RateCodChanged();
                }
            }
        }
        /// <summary>
        /// Part of the entity key, together with the key attribute on the property above.
        /// </summary>
        private global::System.Int64 _IdRateCodCt2RateCod;
        partial void OnIdRateCodCt2RateCodChanging(global::System.Int64 value);
        partial void OnIdRateCodCt2RateCodChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                // As with the first class, a change of DateTime Kind with equal ticks is skipped
                // here.
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    // Accepted without comparison to ValidTo or Created.
                    _ValidFrom = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Null-to-null is skipped. Replacing an open ValidTo with a date is reported as a
                // change.
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                // 1m and 1.0m compare equal, so no change is recorded for a value differing only
                // in scale.
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                // Guards the creation timestamp the same way as the other dates. Nothing here
                // prevents changing it after creation.
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    _Created = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Only value differences pass. Null and 0 are treated as different values.
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // Not maintained automatically when other properties of this entity change.
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // Only a real flip of the flag runs the hooks and change notifications.
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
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
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCode_RateCodCt2RateCod", "RateCode")]
        public RateCode RateCode
        {
            get
            {
                // Returns the RateCode currently held by the reference, or null when none is
                // attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCode>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCode").Value;
            }
            // Writes through the reference's Value, updating both ends of the RateCode association
            // in memory.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCode>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<RateCode> RateCodeReference
        {
            get
            {
                // Exposes the reference object itself, which carries the related end's EntityKey
                // even when the RateCode entity is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCode>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCode");
            }
            set
            {
                // Only the non-null branch replaces the reference through
                // InitializeRelatedReference. A null only empties the existing reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RateCode>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCode", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCode>("NORSATIX.Isor.Common.DAL.RateCode_RateCodCt2RateCod", "RateCode").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory")]
        public RateCodeCategory RateCodeCategory
        {
            get
            {
                // Resolved by a different association name than RateCode. Swapping the two names
                // would bind the wrong association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory").Value;
            }
            // Null clears this entity's RateCodeCategory link from this side.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<RateCodeCategory> RateCodeCategoryReference
        {
            get
            {
                // Same lookup as the RateCodeCategory getter, without taking Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory");
            }
            set
            {
                // The branch mirrors the other reference setters: a deserialized reference is
                // bound, and null clears the target.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodeCategory").Value = null;
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="AccType2RateCodCt")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class AccType2RateCodCt : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new AccType2RateCodCt object.
        /// </summary>
        /// <param name="idAccType2RateCodCt">Initial value of the IdAccType2RateCodCt property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static AccType2RateCodCt CreateAccType2RateCodCt(global::System.Int64 idAccType2RateCodCt, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            // Starts with default field values. Only non-default arguments to the setters below
            // raise hooks and notifications.
            AccType2RateCodCt accType2RateCodCt = new AccType2RateCodCt();
            accType2RateCodCt.IdAccType2RateCodCt = idAccType2RateCodCt;
            accType2RateCodCt.ValidFrom = validFrom;
            // The creating officer id is stored as a decimal exactly as passed.
            accType2RateCodCt.CreatedByOfficerId = createdByOfficerId;
            accType2RateCodCt.Created = created;
            accType2RateCodCt.Lastmodified = lastmodified;
            accType2RateCodCt.IsActive = isActive;
            // ValidTo, ModifiedByOfficerId and both references are left unset for the caller to
            // fill.
            return accType2RateCodCt;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdAccType2RateCodCt
        {
            get
            {
                return _IdAccType2RateCodCt;
            }
            set
            {
                // An unchanged key skips the whole notification sequence.
                if (_IdAccType2RateCodCt != value)
                {
                    OnIdAccType2RateCodCtChanging(value);
                    ReportPropertyChanging("IdAccType2RateCodCt");
                    // Reached only when no hook or change-tracker check threw before it.
                    _IdAccType2RateCodCt = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdAccType2RateCodCt");
                    OnIdAccType2RateCodCtChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key value. Writing it directly bypasses the key-change checks in the setter.
        /// </summary>
        private global::System.Int64 _IdAccType2RateCodCt;
        partial void OnIdAccType2RateCodCtChanging(global::System.Int64 value);
        partial void OnIdAccType2RateCodCtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                // Ignores changes that differ only in DateTime Kind.
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
                    // No relation to ValidTo is checked on store.
                    _ValidFrom = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Opening or closing the validity window by moving between null and a date is
                // reported.
                if (_ValidTo != value)
                {
                    OnValidToChanging(value);
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                    OnValidToChanged();
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                // Scale-only differences of the decimal id are not detected.
                if (_CreatedByOfficerId != value)
                {
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                // The caller owns this timestamp; nothing sets it implicitly.
                if (_Created != value)
                {
                    OnCreatedChanging(value);
                    ReportPropertyChanging("Created");
                    _Created = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Clearing the modifier to null is reported as a change.
                if (_ModifiedByOfficerId != value)
                {
                    OnModifiedByOfficerIdChanging(value);
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                    OnModifiedByOfficerIdChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(Nullable<global::System.Decimal> value);
        partial void OnModifiedByOfficerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // Independent of ModifiedByOfficerId, so the two can disagree.
                if (_Lastmodified != value)
                {
                    OnLastmodifiedChanging(value);
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // A repeated assignment of the same flag value is a no-op.
                if (_IsActive != value)
                {
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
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
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCodeCategory_AccType2RateCodCt", "RateCodeCategory")]
        public RateCodeCategory RateCodeCategory
        {
            get
            {
                // Uses its own association name, distinct from the RateCodeCategory association of
                // RateCodCt2RateCod, so a RateCodeCategory can be linked to both entity types
                // separately.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "RateCodeCategory").Value;
            }
            // Changing the target here changes only this association, not the one in
            // RateCodCt2RateCod.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "RateCodeCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<RateCodeCategory> RateCodeCategoryReference
        {
            get
            {
                // Returns the reference used to load or inspect the related RateCodeCategory end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "RateCodeCategory");
            }
            set
            {
                // A non-null reference, such as one produced by deserialization, is bound to this
                // entity. A null only clears the current target.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "RateCodeCategory", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RateCodeCategory>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "RateCodeCategory").Value = null;
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "AccountType_AccType2RateCodCt", "AccountType")]
        public AccountType AccountType
        {
            get
            {
                // Returns the linked AccountType, or null when none is present.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccountType").Value;
            }
            // Relinks this entity to another AccountType, or unlinks it when given null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccountType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AccountType> AccountTypeReference
        {
            get
            {
                // Each call asks the RelationshipManager by association and role name; no
                // reference is cached on the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccountType");
            }
            set
            {
                // Same two-way branch as the other reference setters: bind the given reference, or
                // clear the target when given null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccountType", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_AccType2RateCodCt", "AccountType").Value = null;
                }
            }
        }

        #endregion
    }
    #endregion
    
}
