/*
 * Maps one RepaymentMove row onto an Entity Framework EntityObject that also implements ICodebook.
 * The columns are a long key, optional Code and NameCz, a required Name, a validity window,
 * creator and modifier officer ids, a Lastmodified stamp and an active flag. The factory sets the
 * non-nullable columns and leaves the nullable ones null. Each scalar property stores its value in
 * a private field through a guarded setter that brackets the write with partial hooks and
 * change-tracker reports. The ICodebook region adds read-only Id and DisplayField members built on
 * the key and on ToString.
 */
using System;

namespace NORSATIX.Isor.Common.DAL
{
    #region Entities

    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "NORSATIX.Isor.Common.DAL", Name = "RepaymentMove")]
    public partial class RepaymentMove : global::System.Data.Objects.DataClasses.EntityObject, NORSATIX.Isor.Common.Data.ICodebook
    {
        #region Factory Method

        /// <summary>
        /// Create a new RepaymentMove object.
        /// </summary>
        /// <param name="idRepaymentMove">Initial value of the IdRepaymentMove property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RepaymentMove CreateRepaymentMove(long idRepaymentMove, global::System.String name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive)
        {
            // Routes every argument through the property setters rather than the fields, so the
            // guards and SetValidValue apply here too. A fresh object holds default values: an
            // argument equal to its default, such as idRepaymentMove 0 or isActive false, leaves
            // the field as it is and raises no report. The other four properties are not
            // parameters and stay null.
            RepaymentMove repaymentMove = new RepaymentMove();
            repaymentMove.IdRepaymentMove = idRepaymentMove;
            repaymentMove.Name = name;
            repaymentMove.ValidFrom = validFrom;
            repaymentMove.CreatedByOfficerId = createdByOfficerId;
            repaymentMove.Created = created;
            repaymentMove.Lastmodified = lastmodified;
            repaymentMove.IsActive = isActive;
            return repaymentMove;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        public long IdRepaymentMove
        {
            get
            {
                return _IdRepaymentMove;
            }
            set
            {
                // Skips the whole sequence when the key is unchanged, so setting an already stored
                // key does not mark it modified.
                if (_IdRepaymentMove != value)
                {
                    // Called first, while _IdRepaymentMove still holds the old key, so a hook
                    // implemented in another part of the partial class can compare it with value;
                    // with no implementation the call has no effect.
                    OnIdRepaymentMoveChanging(value);
                    // Must run before the field changes so the change tracker can save the
                    // original key; the name string has to equal the mapped property name.
                    ReportPropertyChanging("IdRepaymentMove");
                    // For a long, SetValidValue passes the value through unchanged, so no input is
                    // refused here.
                    _IdRepaymentMove = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Sent only after the write, so observers read the new key.
                    ReportPropertyChanged("IdRepaymentMove");
                    // Runs after both reports, so a hook implemented here sees the entity in its
                    // updated state.
                    OnIdRepaymentMoveChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key; it is 0 on a new instance until assigned.
        /// </summary>
        private long _IdRepaymentMove;
        partial void OnIdRepaymentMoveChanging(long value);
        partial void OnIdRepaymentMoveChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                    // True matches IsNullable=true in the mapping, so null is stored without
                    // error. Strings are compared with the string inequality operator, which
                    // compares contents, so assigning an equal but distinct string instance is
                    // ignored.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                    // False makes SetValidValue throw a ConstraintException for null, as Name is
                    // mapped non-nullable. The exception leaves _Name unchanged and skips the
                    // ReportPropertyChanged and OnNameChanged calls below.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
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
                    // NameCz is nullable in both the mapping and the flag, so null is stored as
                    // given.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return _ValidFrom;
            }
            set
            {
                // DateTime comparison uses ticks only. Setting a ValidFrom with equal ticks but a
                // different Kind is treated as unchanged, and the old Kind is kept.
                if (_ValidFrom != value)
                {
                    OnValidFromChanging(value);
                    ReportPropertyChanging("ValidFrom");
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<global::System.DateTime> ValidTo
        {
            get
            {
                return _ValidTo;
            }
            set
            {
                // Two nulls compare equal and null versus a date compares unequal, so moving
                // ValidTo between null and a date always goes through the hooks and reports.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public decimal CreatedByOfficerId
        {
            get
            {
                return _CreatedByOfficerId;
            }
            set
            {
                // Decimal equality ignores trailing zeros. Assigning 12.00m over 12m is skipped,
                // and the stored value keeps the scale it had.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        public Nullable<decimal> ModifiedByOfficerId
        {
            get
            {
                return _ModifiedByOfficerId;
            }
            set
            {
                // Nullable<decimal> comparison: null against 0m counts as a change, while 3.0m
                // against 3m does not.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                // No setter in this class writes Lastmodified as a side effect; it moves only when
                // assigned here.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                // IsActive is independent of the validity dates; nothing in this class keeps them
                // consistent.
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
            // Evaluated on every read; it returns what ToString returns, which is the result of
            // ToStringSimple. It carries no DataMember attribute, so it is not serialized.
            get { return this.ToString(); }
        }

        /// <summary>
        /// Id without typeoutput
        /// </summary>
        public long Id
        {
            // Returns IdRepaymentMove directly; it has no mapping or DataMember attribute, so it
            // is neither persisted nor serialized.
            get { return this.IdRepaymentMove; }
        }
        /// <summary>
        /// Overridden ToString method
        /// </summary>
        /// <returns>String representation of object</returns>
        public override string ToString()
        {
            // DisplayField depends on this override, so both yield the result of ToStringSimple
            // called on this entity.
            return this.ToStringSimple();
        }
        #endregion
    }

    #endregion

}
