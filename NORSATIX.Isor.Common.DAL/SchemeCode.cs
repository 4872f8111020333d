/*
 * Defines SchemeCode, an Entity Framework entity whose scalar setters skip equal values, report
 * each change to the tracker around the write, and validate nullability through
 * StructuralObject.SetValidValue. The relationship manager provides one optional AccountType
 * reference and three collections of linking entities, all looked up by namespace-qualified
 * association and role names. CreateSchemeCode fills only the required columns. Under the
 * ICodebook region, ToString, DisplayField and Id expose the entity in a generic form.
 * DisplayField returns the same text as ToString, and Id returns the entity key.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using NORSATIX.Isor.Common.Data;

    /// <summary>
    /// The namespace and name must match the model's entity type. IsReference=true lets the
    /// data-contract serializer write a shared instance once and refer back to it, which graphs
    /// with back-references need.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="SchemeCode")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class SchemeCode : EntityObject, ICodebook
    {
        /// <summary>
        /// Returns a detached instance with the seven non-nullable columns set through their
        /// setters. A null name throws a ConstraintException here, while Code, NameCz, ValidTo,
        /// ModifiedByOfficerId and AccountType stay null.
        /// </summary>
        public static SchemeCode CreateSchemeCode(long idSchemeCode, string name, System.DateTime validFrom, decimal createdByOfficerId, System.DateTime created, System.DateTime lastmodified, bool isActive)
        {
            SchemeCode schemeCode = new SchemeCode();
            schemeCode.IdSchemeCode = idSchemeCode;
            schemeCode.Name = name;
            schemeCode.ValidFrom = validFrom;
            schemeCode.CreatedByOfficerId = createdByOfficerId;
            schemeCode.Created = created;
            schemeCode.Lastmodified = lastmodified;
            schemeCode.IsActive = isActive;
            return schemeCode;
        }

        #region Primitive Properties
        /// <summary>
        /// This is the entity key, so it should be assigned before the entity is added to or
        /// attached to a context, because the change tracker rejects key edits on tracked entities.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IdSchemeCode
        {
            get
            {
                return _IdSchemeCode;
            }
            set
            {
                // The equality guard means reassigning the current id raises no change events and
                // leaves the entity's state as it was.
                if (_IdSchemeCode != value)
                {
                    // The Changing report must come before the write, since that is where the
                    // tracker captures the original value for later updates.
                    ReportPropertyChanging("IdSchemeCode");
                    _IdSchemeCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdSchemeCode");
                }
            }
        }
        private long _IdSchemeCode;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                    // True here allows null, and the ordinal comparison above means that a
                    // case-only change, such as "x1" to "X1", is still reported.
                    _Code = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                }
            }
        }
        private string _Code;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                    // False makes SetValidValue throw on null before the field is written, so the
                    // old name survives a failed assignment.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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
                    // This column is nullable, so clearing it to null is accepted.
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                }
            }
        }
        private string _NameCz;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                if (_ValidFrom != value)
                {
                    ReportPropertyChanging("ValidFrom");
                    _ValidFrom = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Lifted comparison: null against null is equal and is skipped, while null against
                // a date is a change, so setting or clearing an end date is reported.
                if (_ValidTo != value)
                {
                    ReportPropertyChanging("ValidTo");
                    _ValidTo = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidTo");
                }
            }
        }
        private Nullable<global::System.DateTime> _ValidTo;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                if (_CreatedByOfficerId != value)
                {
                    ReportPropertyChanging("CreatedByOfficerId");
                    // The creator id is a required decimal column, so its unset default is 0.
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                }
            }
        }
        private decimal _CreatedByOfficerId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    ReportPropertyChanging("Created");
                    _Created = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }
        private global::System.DateTime _Created;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Changing between null and 0 is reported, because Nullable<decimal> treats them
                // as different.
                if (_ModifiedByOfficerId != value)
                {
                    ReportPropertyChanging("ModifiedByOfficerId");
                    _ModifiedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedByOfficerId");
                }
            }
        }
        private Nullable<decimal> _ModifiedByOfficerId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // This timestamp is a plain column that is written only when assigned; no other
                // setter touches it.
                if (_Lastmodified != value)
                {
                    ReportPropertyChanging("Lastmodified");
                    _Lastmodified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private bool _IsActive;
        #endregion

        #region Navigation Properties
        /// <summary>
        /// DataMember keeps the reference for data-contract serialization, while XML and SOAP
        /// serialization skip it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "AccountType_SchemeCode", "AccountType")]
        public AccountType AccountType
        {
            get
            {
                // The setter writes Value on the same EntityReference, so the getter returns the
                // AccountType currently attached to that reference, or null when none is attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "AccountType").Value;
            }
            // Assigning null here removes the relationship, whereas the collection setters below
            // ignore null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "AccountType").Value = value;
            }
        }
        /// <summary>
        /// This exposes the EntityReference object itself, which holds the relationship for
        /// AccountType. BrowsableAttribute(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AccountType> AccountTypeReference
        {
            get
            {
                // The association name "AccountType_SchemeCode" and role "AccountType" must match
                // those used by the AccountType property. Both properties read the same
                // EntityReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "AccountType");
            }
            set
            {
                // A non-null reference is registered through InitializeRelatedReference, which
                // lets a separately created or deserialized reference become this entity's end. A
                // null assignment does not drop the reference object but clears its Value instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "AccountType", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AccountType>("NORSATIX.Isor.Common.DAL.AccountType_SchemeCode", "AccountType").Value = null;
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_Currency2SchCod", "Currency2SchCods")]
        public EntityCollection<Currency2SchCod> Currency2SchCods
        {
            get
            {
                // The relationship manager returns the collection for the Currency2SchCod
                // association; its qualified name and role must match the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Currency2SchCod>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "Currency2SchCods");
            }
            set
            {
                // A null assignment leaves the current collection unchanged; only a non-null
                // collection is adopted through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Currency2SchCod>("NORSATIX.Isor.Common.DAL.SchemeCode_Currency2SchCod", "Currency2SchCods", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_EventId2EventType", "EventId2EventTypes")]
        public EntityCollection<EventId2EventType> EventId2EventTypes
        {
            get
            {
                // This follows the same lookup pattern for the EventId2EventType association, so
                // both of its strings must stay in step with the navigation attribute.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "EventId2EventTypes");
            }
            set
            {
                // As with the other collections, null is ignored instead of clearing related rows.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EventId2EventType>("NORSATIX.Isor.Common.DAL.SchemeCode_EventId2EventType", "EventId2EventTypes", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "SchemeCode_SchCod2ProdClass", "SchCod2ProdClasses")]
        public EntityCollection<SchCod2ProdClass> SchCod2ProdClasses
        {
            get
            {
                // This is the collection of SchCod2ProdClass links, looked up by association and
                // role exactly as written in the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SchCod2ProdClass>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchCod2ProdClasses");
            }
            set
            {
                // A non-null value is adopted as the related collection, and null is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SchCod2ProdClass>("NORSATIX.Isor.Common.DAL.SchemeCode_SchCod2ProdClass", "SchCod2ProdClasses", value);
                }
            }
        }

        #endregion
    
        #region ICodebook implementation
    
        /// <summary>
        /// ToString builds its text by calling ToStringWithCode on this entity, so changes to that
        /// method change both ToString and DisplayField.
        /// </summary>
        public override string ToString()
        {              
            return this.ToStringWithCode();
        }
        
        /// <summary>
        /// DisplayField returns ToString(), so any binding that reads it shows the same text as a
        /// direct ToString call.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Id is read-only and always equals IdSchemeCode, so code that works with codebooks by Id
        /// reaches the entity key without knowing this type.
        /// </summary>
        public long Id
        {
            get
            {
                return IdSchemeCode;
            }
        }
        #endregion
    }
}
