/*
 * Represents a debit-account-flag record as an Entity Framework entity keyed by
 * IdDebitAccountFlag. Each scalar property stores into a private field only when the new value
 * differs. It then calls the optional Changing hook, reports to the change tracker, validates
 * through StructuralObject.SetValidValue, reports again and calls the Changed hook.
 * CreateDebitAccountFlag builds an instance with the non-nullable values and leaves Code, NameCz,
 * ValidTo and ModifiedByOfficerId null. Id and DisplayField satisfy ICodebook by forwarding to the
 * key and to ToString.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.Common.DAL
{
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="DebitAccountFlag")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DebitAccountFlag : EntityObject, ICodebook
    {
        /// <summary>
        /// Returns the result of ToStringSimple; DisplayField depends on this, so changing it
        /// changes what lists of this codebook show.
        /// </summary>
        public override String ToString()
        {
            return this.ToStringSimple();
        }
        /// <summary>
        /// Delegates to ToString rather than reading a column itself.
        /// </summary>
        public String DisplayField
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Read-only alias of IdDebitAccountFlag for ICodebook callers.
        /// </summary>
        public Int64 Id
        {
            get { return IdDebitAccountFlag; }
        }

        /// <summary>
        /// Relies on the implicit parameterless constructor, since none is declared. Each argument
        /// goes through its property setter, so hooks and change reports fire for every value that
        /// differs from the default. A null name is not rejected, because the field already holds
        /// null and the setter skips validation.
        /// </summary>
        public static DebitAccountFlag CreateDebitAccountFlag(global::System.Int64 idDebitAccountFlag, global::System.String name, global::System.DateTime validFrom, global::System.Decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, global::System.Boolean isActive)
        {
            DebitAccountFlag DebitAccountFlag = new DebitAccountFlag();
            DebitAccountFlag.IdDebitAccountFlag = idDebitAccountFlag;
            DebitAccountFlag.Name = name;
            DebitAccountFlag.ValidFrom = validFrom;
            DebitAccountFlag.CreatedByOfficerId = createdByOfficerId;
            DebitAccountFlag.Created = created;
            DebitAccountFlag.Lastmodified = lastmodified;
            DebitAccountFlag.IsActive = isActive;
            return DebitAccountFlag;
        }
        /// <summary>
        /// The entity key. Once the entity is tracked as anything other than Added or Detached,
        /// Entity Framework throws on an attempt to change it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdDebitAccountFlag
        {
            get
            {
                return _IdDebitAccountFlag;
            }
            set
            {
                // The inequality guard means assigning the current value is a no-op with no
                // events.
                if (_IdDebitAccountFlag != value)
                {
                    // Hook and ReportPropertyChanging come first so the tracker records the old
                    // value. ReportPropertyChanged and the Changed hook come after the new value
                    // is stored.
                    OnIdDebitAccountFlagChanging(value);
                    ReportPropertyChanging("IdDebitAccountFlag");
                    _IdDebitAccountFlag = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdDebitAccountFlag");
                    OnIdDebitAccountFlagChanged();
                }
            }
        }
        private global::System.Int64 _IdDebitAccountFlag;
        /// <summary>
        /// If no other part of the class implements these hooks, C# omits the calls.
        /// </summary>
        partial void OnIdDebitAccountFlagChanging(global::System.Int64 value);
        partial void OnIdDebitAccountFlagChanged();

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
                // Ordinal comparison by value; a change only in letter case is still reported and
                // stored.
                if (_Code != value)
                {
                    OnCodeChanging(value);
                    ReportPropertyChanging("Code");
                    // Passing true tells SetValidValue that null is allowed for Code.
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
                    // Passing false makes SetValidValue throw a ConstraintException on null. That
                    // happens only when overwriting a non-null name, because an equal null is
                    // filtered out first.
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
                    // Nullable, so clearing it to null is accepted.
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
                // DateTime comparison looks at ticks and not Kind, so a value differing only in
                // Kind is not stored.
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
                // For nullable dates, null and a date differ, and so do two different dates; two
                // nulls are equal.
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
                // Decimal equality ignores trailing zeros: 3 and 3.000 are equal, so the second
                // assignment is skipped.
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
                // Same ticks-only equality as ValidFrom, so Kind-only differences are not saved.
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
                // Null versus a number counts as a change, while numerically equal values of
                // different scale do not.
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
                // Set only by explicit assignment; no setter in this class updates it on other
                // changes.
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
                // Reported only when the value actually flips.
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
        /// Final hook pair; the class defines no navigation properties, only these scalar columns.
        /// </summary>
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    }
}
