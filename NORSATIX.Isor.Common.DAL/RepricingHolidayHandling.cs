/*
 * Holds one RepricingHolidayHandling row as an Entity Framework EntityObject that implements
 * ICodebook. It stores a long key, optional Code and NameCz, a required Name, a validity range,
 * creator and modifier officer ids, a Lastmodified stamp and IsActive. The factory builds an
 * instance with the non-nullable columns assigned. Every scalar setter compares the new value with
 * its backing field, then calls a Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and a Changed hook, in that order. The ICodebook region maps Id to the key
 * and DisplayField to ToString, which delegates to ToStringSimple.
 */
using System;

namespace NORSATIX.Isor.Common.DAL
{
    #region Entities

    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RepricingHolidayHandling")]
    public partial class RepricingHolidayHandling : global::System.Data.Objects.DataClasses.EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new RepricingHolidayHandling object.
        /// </summary>
        /// <param name="idRepricingHolidayHandling">Initial value of the IdRepricingHolidayHandling property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RepricingHolidayHandling CreateRepricingHolidayHandling(long idRepricingHolidayHandling, global::System.String name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            // Uses the setters, so every argument is compared with the freshly defaulted field
            // first. An argument such as idRepricingHolidayHandling 0, createdByOfficerId 0 or
            // isActive false matches the default, so that setter returns without any report. The
            // nullable properties are not parameters and remain null.
            RepricingHolidayHandling repricingHolidayHandling = new RepricingHolidayHandling();
            repricingHolidayHandling.IdRepricingHolidayHandling = idRepricingHolidayHandling;
            repricingHolidayHandling.Name = name;
            repricingHolidayHandling.ValidFrom = validFrom;
            repricingHolidayHandling.CreatedByOfficerId = createdByOfficerId;
            repricingHolidayHandling.Created = created;
            repricingHolidayHandling.Lastmodified = lastmodified;
            repricingHolidayHandling.IsActive = isActive;
            return repricingHolidayHandling;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long IdRepricingHolidayHandling
        {
            get
            {
                return _IdRepricingHolidayHandling;
            }
            set
            {
                // An unchanged value stops here, so assigning the same key again leaves the
                // entity's tracked state untouched.
                if (_IdRepricingHolidayHandling != value)
                {
                    // Receives the proposed key while the field still holds the old one; a partial
                    // implementation may use both, and without one the call has no effect.
                    OnIdRepricingHolidayHandlingChanging(value);
                    // Must precede the assignment so the change tracker can store the original
                    // value; the name given has to match the mapped property.
                    ReportPropertyChanging("IdRepricingHolidayHandling");
                    // SetValidValue hands back a long unchanged, so nothing is refused for this
                    // column.
                    _IdRepricingHolidayHandling = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reports the completed change, so the tracker and listeners see the new key.
                    ReportPropertyChanged("IdRepricingHolidayHandling");
                    // Called last, after the field and the tracker are both updated.
                    OnIdRepricingHolidayHandlingChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; 0 on a new instance.
        /// </summary>
        private long _IdRepricingHolidayHandling;
        partial void OnIdRepricingHolidayHandlingChanging(long value);
        partial void OnIdRepricingHolidayHandlingChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // True lets null through, matching IsNullable=true in the mapping. The string
                    // comparison above compares contents, so an equal string held in a different
                    // instance is ignored.
                    _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private string _Code;
        partial void OnCodeChanging(string value);
        partial void OnCodeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    // With the flag false, a null Name makes SetValidValue throw a
                    // ConstraintException before the field is written. _Name keeps its old value,
                    // and the remaining report and hook calls are skipped.
                    _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                    OnNameCzChanging(value);
                    ReportPropertyChanging("NameCz");
                    // Null is accepted, since both the mapping and the flag mark NameCz as
                    // nullable.
                    _NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private string _NameCz;
        partial void OnNameCzChanging(string value);
        partial void OnNameCzChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                    // The inequality above compares ticks only, so a ValidFrom with equal ticks
                    // but a different Kind never reaches this line and the earlier Kind stays
                    // stored.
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Nullable comparison: null equals null, and null against any date is unequal, so
                // moving ValidTo to or from null runs every step.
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
        private Nullable<global::System.DateTime> _ValidTo;
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                // Decimal equality ignores scale, so 10m replaced by 10.0m is skipped and the
                // stored scale is unchanged.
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
        private decimal _CreatedByOfficerId;
        partial void OnCreatedByOfficerIdChanging(decimal value);
        partial void OnCreatedByOfficerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                // No check ties Created to ValidFrom or Lastmodified; any differing DateTime is
                // stored.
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // With Nullable<decimal>, null versus 0m counts as a change and 8.00m versus 8m
                // does not.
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
        private Nullable<decimal> _ModifiedByOfficerId;
        partial void OnModifiedByOfficerIdChanging(Nullable<decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // No other setter here updates Lastmodified; it changes only through this setter,
                // including from the factory.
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
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // Set independently of the validity dates; this class does not derive IsActive
                // from them.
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
        private bool _IsActive;
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();

        #endregion

        #region ICodebook

        /// <summary>
        /// Display primetek by value
        /// </summary>
        public string DisplayField
        {
            // Computed on every read from ToString, so it yields ToStringSimple's result. It has
            // no DataMember attribute, so it is not serialized with the entity.
            get { return this.ToString(); }
        }

        /// <summary>
        /// Id without typeoutput
        /// </summary>
        public long Id
        {
            // Returns the current IdRepricingHolidayHandling; it has no mapping or serialization
            // attribute, so it exists only in memory.
            get { return this.IdRepricingHolidayHandling; }
        }
        /// <summary>
        /// Overridden ToString method
        /// </summary>
        /// <returns>String representation of object</returns>
        public override string ToString() {
            // Delegates to ToStringSimple on this entity; since DisplayField reads ToString, any
            // change here also changes the display text.
            return this.ToStringSimple();
        }
        #endregion
}

#endregion
    
}
