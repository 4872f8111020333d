/*
 * Defines the event-identifier codebook entity, with the same scalar shape as the other codebooks:
 * key, optional code, required name, optional second name, validity dates, audit fields and active
 * flag. Setters report each real change to the Entity Framework tracker before and after storing
 * the value. It also exposes a collection of EventId2EventType entities through the relationship
 * manager, and EventType reaches the same entity type through its own relationship. Display text
 * is produced by the shared language-aware extension over ICodebook.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true matters here because the entity sits in a relationship graph; reference
    /// tracking lets the serializer write links back to this instance without repeating it.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="EventId")]
    public class EventId : EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        /// <summary>
        /// Returns the same text as ToString, letting code that knows only ICodebook show this
        /// entry in the current language.
        /// </summary>
        public string DisplayField 
        { 
            get
            {
                return this.ToString();
            }
        }
        
        /// <summary>
        /// Surfaces IdEventId as the interface key; it is read-only, so the key can only change
        /// through IdEventId itself.
        /// </summary>
        public long Id 
        { 
            get
            {
                return this.IdEventId;
            }
        }

        /// <summary>
        /// Delegates to ToStringSimple, which returns NameCz under the Czech language when it is
        /// non-empty and Name otherwise.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        #region Factory Method
        /// <summary>
        /// Create a new EventId object.
        /// </summary>
        /// <param name="idEventId">Initial value of the IdEventId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static EventId CreateEventId(long idEventId, string name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            // The factory fills the members mapped as non-nullable; optional columns remain null
            // until set separately.
            EventId eventId = new EventId();
            eventId.IdEventId = idEventId;
            // A null name makes the Name setter throw, so the factory fails before returning
            // anything.
            eventId.Name = name;
            eventId.ValidFrom = validFrom;
            eventId.CreatedByOfficerId = createdByOfficerId;
            eventId.Created = created;
            eventId.Lastmodified = lastmodified;
            eventId.IsActive = isActive;
            return eventId;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Marks IdEventId as the key that the context uses to identify this row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long IdEventId
        {
            get
            {
                return this._IdEventId;
            }
            set
            {
                // The guard avoids change notifications when the incoming value already matches
                // the field.
                if (this._IdEventId != value)
                {
                    this.ReportPropertyChanging("IdEventId");
                    this._IdEventId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IdEventId");
                }
            }
        }
        private long _IdEventId;
        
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
                    // Passing true accepts null for this optional code.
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
                    // Passing false rejects null with a ConstraintException, matching
                    // IsNullable=false on the attribute, which Validate reads as well.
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
                    // Optional like Code; when null or empty, ToStringByLang falls back to Name
                    // even under the Czech language.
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
                // Nullable comparison treats two nulls as equal, so clearing an already empty date
                // fires nothing.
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
                // A decimal comparison equates values that differ only in trailing zeros, so these
                // do not count as changes.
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
                    // Value-type SetValidValue overloads pass the value through; only string and
                    // binary overloads enforce nullability.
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
                    // Must be kept current by callers; no code here touches it when other
                    // properties change.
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
                    // Toggling IsActive goes through the same reporting, so the context sees it as
                    // an ordinary modification.
                    this._IsActive = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the collection out of XML and SOAP serialization, while
        /// DataMember includes it in data contract serialization, where IsReference on the class
        /// handles back-references.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "EventId_EventId2EventType", "EventId2EventTypes")]
        public EntityCollection<EventId2EventType> EventId2EventTypes
        {
            get
            {
                // The relationship name and end role must match the attribute above and the model;
                // a mismatch makes the manager throw instead of returning the collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId2EventTypes");
            }
            set
            {
                // Null is ignored, so the existing collection stays. A non-null collection is
                // handed to InitializeRelatedCollection, which binds it to this entity; this is
                // the route data contract deserialization uses to restore the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.EventId_EventId2EventType", "EventId2EventTypes", value);
                }
            }
        }

        #endregion

    }
}
