/*
 * Represents a day-of-the-week record as an Entity Framework entity. It has an Int64 key
 * IdDayOfWeek, nullable Code, NameCz, ValidTo and ModifiedByOfficerId, and required Name,
 * ValidFrom, CreatedByOfficerId, Created, Lastmodified and IsActive. Every setter ignores an equal
 * value and otherwise wraps the store in hook calls and change-tracker reports. CreateDayOfTheWeek
 * assigns only the required properties. For ICodebook, Id exposes IdDayOfWeek, and DisplayField
 * returns whatever ToString yields through ToStringSimple.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.Common.DAL
{
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="DayOfTheWeek")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DayOfTheWeek : EntityObject, ICodebook
    {
        /// <summary>
        /// Goes through ToString, so DisplayField and ToString always give the same text.
        /// </summary>
        public String DisplayField
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Exposes the key under the ICodebook name; it has no setter, so the key is changed only
        /// through IdDayOfWeek.
        /// </summary>
        public Int64 Id
        {
            get { return IdDayOfWeek; }
        }

        /// <summary>
        /// Defers to ToStringSimple, unlike Currency, whose ToString returns Code directly.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// No constructor is declared, so the implicit parameterless one creates the entity. The
        /// required values are then assigned through their setters, and the nullable properties
        /// stay null. A null name passes here, because _Name is already null and the setter's
        /// equality check skips validation.
        /// </summary>
        public static DayOfTheWeek CreateDayOfTheWeek(global::System.Int64 idDayOfWeek, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            DayOfTheWeek DayOfTheWeek = new DayOfTheWeek();
            DayOfTheWeek.IdDayOfWeek = idDayOfWeek;
            DayOfTheWeek.Name = name;
            DayOfTheWeek.ValidFrom = validFrom;
            DayOfTheWeek.CreatedByOfficerId = createdByOfficerId;
            DayOfTheWeek.Created = created;
            DayOfTheWeek.Lastmodified = lastmodified;
            DayOfTheWeek.IsActive = isActive;
            return DayOfTheWeek;
        }
        /// <summary>
        /// Key column of the entity. Entity Framework refuses key changes on an entity tracked as
        /// Unchanged, Modified or Deleted, so assign it while the entity is new or detached.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdDayOfWeek
        {
            get
            {
                return _IdDayOfWeek;
            }
            set
            {
                // An equal value returns at once, so rewriting the same id neither raises events
                // nor marks the entity modified.
                if (_IdDayOfWeek != value)
                {
                    // The Changing hook and ReportPropertyChanging must run before the field is
                    // overwritten so the tracker can still read the old value. The Changed report
                    // and hook follow the store.
                    OnIdDayOfWeekChanging(value);
                    ReportPropertyChanging("IdDayOfWeek");
                    _IdDayOfWeek = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdDayOfWeek");
                    OnIdDayOfWeekChanged();
                }
            }
        }
        private global::System.Int64 _IdDayOfWeek;
        /// <summary>
        /// Hooks left for other parts of the partial class; without an implementation C# drops
        /// these calls.
        /// </summary>
        partial void OnIdDayOfWeekChanging(global::System.Int64 value);
        partial void OnIdDayOfWeekChanged();

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Code
        {
            get
            {
                return _Code;
            }
            set
            {
                // Ordinal value comparison: "mon" and "MON" differ and both assignments are
                // reported.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // True means null is a valid value for this column.
                    _Code = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Code");
                    OnCodeChanged();
                }
            }
        }
        private global::System.String _Code;
        partial void OnCodeChanging(global::System.String value);
        partial void OnCodeChanged();

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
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
                    // False means SetValidValue throws a ConstraintException for null. It is
                    // reached only when the current name is non-null, since null over null is
                    // skipped.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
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
                    // Nullable like Code, so null is stored without complaint.
                    _NameCz = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("NameCz");
                    OnNameCzChanged();
                }
            }
        }
        private global::System.String _NameCz;
        partial void OnNameCzChanging(global::System.String value);
        partial void OnNameCzChanged();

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
                // DateTime equality ignores Kind: the same ticks as Local and as Utc compare
                // equal, and the setter keeps the old Kind.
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
        partial void OnValidFromChanging(global::System.DateTime value);
        partial void OnValidFromChanged();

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
                // Two nulls are equal and skipped, while null versus any date, in either
                // direction, is a change.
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
                // 7 and 7.00 compare equal as decimals, so that assignment is skipped and the
                // original scale is kept.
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
                // Ticks-only comparison, as for ValidFrom.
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
                // Lifted decimal comparison, so null versus a value counts as a change and equal
                // values of different scale do not.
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
                // Changes only when assigned; nothing in this class sets it when other properties
                // change.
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
                // Only a flip from true to false or back reaches the tracker.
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
        /// <summary>
        /// The last pair of optional hooks; the class has no navigation properties, only these
        /// scalar columns.
        /// </summary>
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    }
}
