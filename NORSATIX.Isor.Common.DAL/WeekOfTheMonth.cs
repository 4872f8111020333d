/*
 * Defines one lookup entity of the object context: a code-book row with a long key, optional code,
 * a required name plus an optional second-language name, a validity window, and audit fields for
 * creator, modifier and timestamps. Every property setter follows one sequence: skip if unchanged,
 * call a partial hook, report the change to the entity tracker, store the value, report again,
 * call a second hook. The static factory fills exactly the non-nullable properties. DisplayField
 * and Id expose the display text and key under generic names.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using NORSATIX.Isor.Common.Data;
    
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="WeekOfTheMonth")]
    public partial class WeekOfTheMonth : EntityObject, ICodebook
    {
        /// <summary>
        /// Fills only the seven properties that are non-nullable in the model; Code, NameCz,
        /// ValidTo and ModifiedByOfficerId keep their null defaults. Each value goes through its
        /// public setter, so the change hooks and tracker notifications run just as with ordinary
        /// assignment.
        /// </summary>
        public static WeekOfTheMonth CreateWeekOfTheMonth(long idWeekOfMonth, string name, System.DateTime validFrom, decimal createdByOfficerId, System.DateTime created, System.DateTime lastmodified, bool isActive)
        {
            WeekOfTheMonth weekOfTheMonth = new WeekOfTheMonth();
            weekOfTheMonth.IdWeekOfMonth = idWeekOfMonth;
            weekOfTheMonth.Name = name;
            weekOfTheMonth.ValidFrom = validFrom;
            weekOfTheMonth.CreatedByOfficerId = createdByOfficerId;
            weekOfTheMonth.Created = created;
            weekOfTheMonth.Lastmodified = lastmodified;
            weekOfTheMonth.IsActive = isActive;
            return weekOfTheMonth;
        }

        /// <summary>
        /// Marked as the entity key and non-nullable; the context identifies a tracked instance by
        /// this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IdWeekOfMonth
        {
            get
            {
                return _IdWeekOfMonth;
            }
            set
            {
                // Assigning the current value again does nothing: no hook is called, no
                // notification is raised and the entity is not marked modified. For example,
                // setting 3 when the key is already 3 is a no-op.
                if (_IdWeekOfMonth != value)
                {
                    OnIdWeekOfMonthChanging(value);
                    // The Changing report must come before the field is written and the Changed
                    // report after, so that the tracker and any PropertyChanging/PropertyChanged
                    // listeners see the old and new values in that order.
                    ReportPropertyChanging("IdWeekOfMonth");
                    _IdWeekOfMonth = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdWeekOfMonth");
                    OnIdWeekOfMonthChanged();
                }
            }
        }
        private long _IdWeekOfMonth;
        #region Partial Methods
    
        /// <summary>
        /// Partial hooks; calls to them have no effect unless another part of this partial class
        /// implements them.
        /// </summary>
        partial void OnIdWeekOfMonthChanging(long value);
        partial void OnIdWeekOfMonthChanged();

        #endregion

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
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // The second argument true lets Code be set to null, matching its nullable
                    // mapping.
                    _Code = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private string _Code;
        #region Partial Methods
    
        partial void OnCodeChanging(string value);
        partial void OnCodeChanged();

        #endregion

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
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    // The second argument false makes SetValidValue throw a ConstraintException
                    // when a null name is assigned, enforcing the non-nullable mapping.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private string _Name;
        #region Partial Methods
    
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        #endregion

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
                    OnNameCzChanging(value);
                    ReportPropertyChanging("NameCz");
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private string _NameCz;
        #region Partial Methods
    
        partial void OnNameCzChanging(string value);
        partial void OnNameCzChanged();

        #endregion

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _ValidFrom = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ValidFrom");
                    OnValidFromChanged();
                }
            }
        }
        private global::System.DateTime _ValidFrom;
        #region Partial Methods
    
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();

        #endregion

        /// <summary>
        /// A null ValidTo is allowed and represented by a Nullable DateTime; the inequality test
        /// treats null to null as unchanged.
        /// </summary>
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
        #region Partial Methods
    
        partial void OnValidToChanging(Nullable<global::System.DateTime> value);
        partial void OnValidToChanged();

        #endregion

        /// <summary>
        /// Stored as decimal rather than an integer type.
        /// </summary>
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
                    OnCreatedByOfficerIdChanging(value);
                    ReportPropertyChanging("CreatedByOfficerId");
                    _CreatedByOfficerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedByOfficerId");
                    OnCreatedByOfficerIdChanged();
                }
            }
        }
        private decimal _CreatedByOfficerId;
        #region Partial Methods
    
        partial void OnCreatedByOfficerIdChanging(decimal value);
        partial void OnCreatedByOfficerIdChanged();

        #endregion

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _Created = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                    OnCreatedChanged();
                }
            }
        }
        private global::System.DateTime _Created;
        #region Partial Methods
    
        partial void OnCreatedChanging(global::System.DateTime value);
        partial void OnCreatedChanged();

        #endregion

        /// <summary>
        /// Unlike CreatedByOfficerId this audit field may be null, and the factory leaves it null.
        /// </summary>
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
        private Nullable<decimal> _ModifiedByOfficerId;
        #region Partial Methods
    
        partial void OnModifiedByOfficerIdChanging(Nullable<decimal> value);
        partial void OnModifiedByOfficerIdChanged();

        #endregion

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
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
                    _Lastmodified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                    OnLastmodifiedChanged();
                }
            }
        }
        private global::System.DateTime _Lastmodified;
        #region Partial Methods
    
        partial void OnLastmodifiedChanging(global::System.DateTime value);
        partial void OnLastmodifiedChanged();

        #endregion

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
                    OnIsActiveChanging(value);
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                    OnIsActiveChanged();
                }
            }
        }
        private bool _IsActive;
        #region Partial Methods
    
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();

        #endregion

        /// <summary>
        /// Returns whatever ToString produces, so any change to ToString also changes this display
        /// text.
        /// </summary>
        public string DisplayField
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Read-only alias for IdWeekOfMonth; there is no setter, so the key can only be changed
        /// through IdWeekOfMonth.
        /// </summary>
        public long Id
        {
            get { return IdWeekOfMonth; }
        }

        /// <summary>
        /// Delegates to the ToStringSimple extension from NORSATIX.Isor.Common.Data, whose output is
        /// not defined in this file.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
    }
}
