/*
 * Defines the event-type codebook entity, using the same scalar layout as the other codebooks:
 * key, optional code, required name, optional second name, validity dates, audit fields and active
 * flag. Every property write that changes a value is reported to the Entity Framework tracker
 * before and after storage. A navigation property exposes the EventId2EventType entities tied to
 * this type through their own relationship, separate from the one EventId uses, so each such
 * entity can be reached from both sides. Display text comes from the shared language-aware
 * ICodebook extension.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Reference-preserving data contract serialization allows the EventType to EventId2EventType
    /// graph, including back-references, to be written without endless recursion.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="EventType")]
    public class EventType : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        /// <summary>
        /// Computed on every read from ToString, so it is never stale after a language change.
        /// </summary>
        public string DisplayField 
        { 
            get
            {
                return this.ToString();
            }
        }
        
        /// <summary>
        /// Read-only alias of IdEventType for callers that work through ICodebook.
        /// </summary>
        public long Id 
        { 
            get
            {
                return this.IdEventType;
            }
        }
        
        /// <summary>
        /// Picks NameCz only when the current language is Czech and NameCz has text; otherwise
        /// Name.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }

        #region Factory Method
        
        /// <summary>
        /// Create a new EventType object.
        /// </summary>
        /// <param name="idEventType">Initial value of the IdEventType property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static EventType CreateEventType(long idEventType, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            // Only non-nullable members are assigned; Code, NameCz, ValidTo and
            // ModifiedByOfficerId stay null.
            EventType eventType = new EventType();
            eventType.IdEventType = idEventType;
            // Goes through the Name setter, so a null name raises a ConstraintException and no
            // instance is returned.
            eventType.Name = name;
            eventType.ValidFrom = validFrom;
            eventType.CreatedByOfficerId = createdByOfficerId;
            eventType.Created = created;
            eventType.Lastmodified = lastmodified;
            eventType.IsActive = isActive;
            return eventType;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// The key property; EntityKeyProperty=true is what the context uses to match this object
        /// to its stored row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long IdEventType
        {
            get
            {
                return this._IdEventType;
            }
            set
            {
                // Assigning an identical value raises no notifications and leaves the entity's
                // state unchanged.
                if (this._IdEventType != value)
                {
                    this.ReportPropertyChanging("IdEventType");
                    this._IdEventType = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdEventType");
                }
            }
        }
        private long _IdEventType;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                if (this._Code != value)
                {
                    this.ReportPropertyChanging("Code");
                    // True permits null, since the code column is optional.
                    this._Code = StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Code");
                }
            }
        }
        private string _Code;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this.ReportPropertyChanging("Name");
                    // False enforces the required name at assignment time, while Validate catches
                    // a Name that was never assigned.
                    this._Name = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public string NameCz
        {
            get
            {
                return this._NameCz;
            }
            set
            {
                if (this._NameCz != value)
                {
                    this.ReportPropertyChanging("NameCz");
                    // Optional second name, used only under the Czech language when not empty.
                    this._NameCz = StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("NameCz");
                }
            }
        }
        private string _NameCz;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return this._ValidFrom;
            }
            set
            {
                // Equality on DateTime compares ticks, so a value with the same ticks but a
                // different Kind is not stored.
                if (this._ValidFrom != value)
                {
                    this.ReportPropertyChanging("ValidFrom");
                    this._ValidFrom = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return this._ValidTo;
            }
            set
            {
                // Null and a date differ, while two nulls are equal, so setting null twice reports
                // only once.
                if (this._ValidTo != value)
                {
                    this.ReportPropertyChanging("ValidTo");
                    this._ValidTo = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidTo");
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public decimal CreatedByOfficerId
        {
            get
            {
                return this._CreatedByOfficerId;
            }
            set
            {
                // Assigning 1.00m over 1m is treated as equal and skipped.
                if (this._CreatedByOfficerId != value)
                {
                    this.ReportPropertyChanging("CreatedByOfficerId");
                    this._CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Created
        {
            get
            {
                return this._Created;
            }
            set
            {
                // Set once by the factory; no code here prevents it from being changed later.
                if (this._Created != value)
                {
                    this.ReportPropertyChanging("Created");
                    this._Created = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
        
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return this._ModifiedByOfficerId;
            }
            set
            {
                if (this._ModifiedByOfficerId != value)
                {
                    this.ReportPropertyChanging("ModifiedByOfficerId");
                    // Value passes through SetValidValue unchanged; nullability is declared by the
                    // attribute and the Nullable type.
                    this._ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private Nullable<decimal> _ModifiedByOfficerId;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return this._Lastmodified;
            }
            set
            {
                if (this._Lastmodified != value)
                {
                    this.ReportPropertyChanging("Lastmodified");
                    // Not refreshed automatically; callers decide when to stamp it.
                    this._Lastmodified = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                if (this._IsActive != value)
                {
                    this.ReportPropertyChanging("IsActive");
                    // Changes to IsActive are reported like any other scalar, so they are
                    // persisted on save.
                    this._IsActive = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// Serialized by data contracts only; XML and SOAP serializers skip it because of the
        /// ignore attributes.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "EventType_EventId2EventType", "EventId2EventTypes")]
        public EntityCollection<EventId2EventType> EventId2EventTypes
        {
            get
            {
                // Resolves the collection through relationship EventType_EventId2EventType at end
                // EventId2EventTypes; this name differs from the one EventId uses, and both must
                // match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventId2EventTypes");
            }
            set
            {
                // A null assignment is ignored rather than clearing the relationship. A non-null
                // collection is attached as this entity's related end, which is how
                // deserialization restores it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.EventType_EventId2EventType", "EventId2EventTypes", value);
                }
            }
        }

        #endregion

    }
}
