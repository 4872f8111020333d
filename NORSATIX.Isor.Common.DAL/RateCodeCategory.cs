/*
 * Defines RateCodeCategory, an Entity Framework entity whose scalar properties map to stored
 * columns and whose two collections reach linking entities through the relationship manager. Every
 * scalar setter follows one pattern: it does nothing when the value is unchanged; otherwise it
 * reports the pending change, stores the value through StructuralObject.SetValidValue, and then
 * reports the completed change. As a result, the change tracker and any property-change listeners
 * see each real edit exactly once. CreateRateCodeCategory fills only the non-nullable columns. The
 * navigation collections are left out of XML and SOAP serialization but kept for data-contract
 * serialization.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The EDM attribute binds this CLR type to the RateCodeCategory entity type in the model, so
    /// the namespace and name strings must match the model. IsReference=true makes the
    /// data-contract serializer write a shared object once and refer to it afterwards. This lets
    /// graphs in which linked entities point back here serialize without duplication.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RateCodeCategory")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class RateCodeCategory : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with every non-nullable column set, leaving Code, NameCz,
        /// ValidTo and ModifiedByOfficerId null. Each assignment runs the property setter, so a
        /// null name throws here. Values equal to the field defaults (0, false, DateTime.MinValue)
        /// are skipped by the setters' equality checks, so they raise no change report.
        /// </summary>
        public static RateCodeCategory CreateRateCodeCategory(long idRateCodeCategory, string name, System.DateTime validFrom, decimal createdByOfficerId, System.DateTime created, System.DateTime lastmodified, bool isActive)
        {
            RateCodeCategory rateCodeCategory = new RateCodeCategory();
            rateCodeCategory.IdRateCodeCategory = idRateCodeCategory;
            rateCodeCategory.Name = name;
            rateCodeCategory.ValidFrom = validFrom;
            rateCodeCategory.CreatedByOfficerId = createdByOfficerId;
            rateCodeCategory.Created = created;
            rateCodeCategory.Lastmodified = lastmodified;
            rateCodeCategory.IsActive = isActive;
            return rateCodeCategory;
        }

        #region Primitive Properties
        /// <summary>
        /// This is the entity key, the value the context uses to identify the row. It should be set
        /// before the entity is added or attached and treated as fixed afterwards, because the
        /// change tracker rejects edits to key properties of entities it tracks.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IdRateCodeCategory
        {
            get
            {
                return _IdRateCodeCategory;
            }
            set
            {
                // Skipping equal values keeps a repeated assignment from marking the entity
                // modified or raising PropertyChanging and PropertyChanged.
                if (_IdRateCodeCategory != value)
                {
                    // Changing is reported before the field is written and Changed after it. The
                    // tracker reads the old value at the Changing call, so reversing this order
                    // would record the wrong original value.
                    ReportPropertyChanging("IdRateCodeCategory");
                    _IdRateCodeCategory = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdRateCodeCategory");
                }
            }
        }
        private long _IdRateCodeCategory;
        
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
                    // Passing true to SetValidValue lets null through for this nullable column.
                    // The comparison above is ordinal string equality, so changing only the letter
                    // case, as in "ab" to "AB", still counts as an edit.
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
                    // Passing false makes SetValidValue throw a ConstraintException on null before
                    // _Name is assigned. The old name stays, and ReportPropertyChanged is never
                    // reached for that attempt.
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
                    // This column is nullable like Code, so null and empty strings are both stored
                    // as given.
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
                    // For non-nullable value types SetValidValue returns the value unchanged; the
                    // call keeps every setter in the same shape.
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
                // The nullable comparison treats null against null as equal and null against any
                // date as different. Clearing a set end date is therefore reported once, and
                // clearing it again is a no-op.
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
                // The creator id is a required decimal column, so 0 is the default until
                // CreateRateCodeCategory or a caller assigns it.
                if (_CreatedByOfficerId != value)
                {
                    ReportPropertyChanging("CreatedByOfficerId");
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
                // The modifier id stays null until set; 0 and null are distinct values here and
                // compare as a change.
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
                // This timestamp is only a stored column; none of the setters here update it when
                // other properties change.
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
        /// DataMember keeps this collection in data-contract serialization, while the XML and SOAP
        /// ignore attributes drop it from those serializers.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCodeCategory_RateCodCt2RateCod", "RateCodCt2RateCods")]
        public EntityCollection<RateCodCt2RateCod> RateCodCt2RateCods
        {
            get
            {
                // The relationship manager owns the collection. The namespace-qualified
                // association name and the role name must match the navigation attribute above and
                // the model, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RateCodCt2RateCod>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodCt2RateCods");
            }
            set
            {
                // Assigning null is ignored rather than clearing the links. A non-null collection
                // is passed to InitializeRelatedCollection, which makes a separately created or
                // deserialized collection the related end of this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RateCodCt2RateCod>("NORSATIX.Isor.Common.DAL.RateCodeCategory_RateCodCt2RateCod", "RateCodCt2RateCods", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Common.DAL", "RateCodeCategory_AccType2RateCodCt", "AccType2RateCodCts")]
        public EntityCollection<AccType2RateCodCt> AccType2RateCodCts
        {
            get
            {
                // This works the same way as the other collection, but for the association with
                // AccType2RateCodCt; the association and role strings must stay in step with the
                // attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AccType2RateCodCt>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "AccType2RateCodCts");
            }
            set
            {
                // As above, a null assignment leaves the existing collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AccType2RateCodCt>("NORSATIX.Isor.Common.DAL.RateCodeCategory_AccType2RateCodCt", "AccType2RateCodCts", value);
                }
            }
        }

        #endregion
    }
}
