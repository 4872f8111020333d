/*
 * Represents one RepaymentAccountType row as an Entity Framework EntityObject that also implements
 * ICodebook. It holds a long key, an optional Code and NameCz, a required Name, a
 * ValidFrom/ValidTo window, creator and modifier officer ids, a Lastmodified stamp and an IsActive
 * flag. The static factory fills only the columns mapped as non-nullable. Every scalar setter runs
 * the same sequence: return early if the value is unchanged, call the partial Changing hook, warn
 * the change tracker, store the value through SetValidValue, report the change, then call the
 * Changed hook. Id and DisplayField are read from the key and from ToString.
 */
using System;

namespace NORSATIX.Isor.Common.DAL {
    
    #region Entities
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference = true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RepaymentAccountType")]
    public partial class RepaymentAccountType : global::System.Data.Objects.DataClasses.EntityObject, NORSATIX.Isor.Common.Data.ICodebook {

        #region Factory Method
    
        /// <summary>
        /// Create a new RepaymentAccountType object.
        /// </summary>
        /// <param name="idRepaymentAccountType">Initial value of the IdRepaymentAccountType property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RepaymentAccountType CreateRepaymentAccountType(long idRepaymentAccountType, global::System.String name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive) {
            // Assigns through the public setters, so each value passes the equality guard. On a
            // fresh object the fields still hold their defaults, so an input equal to a default is
            // skipped and raises no notification. For example, with idRepaymentAccountType 0,
            // createdByOfficerId 0 and isActive false, those three setters return at once. Code,
            // NameCz, ValidTo and ModifiedByOfficerId are not parameters and stay null.
            RepaymentAccountType repaymentAccountType = new RepaymentAccountType();
            repaymentAccountType.IdRepaymentAccountType = idRepaymentAccountType;
            repaymentAccountType.Name = name;
            repaymentAccountType.ValidFrom = validFrom;
            repaymentAccountType.CreatedByOfficerId = createdByOfficerId;
            repaymentAccountType.Created = created;
            repaymentAccountType.Lastmodified = lastmodified;
            repaymentAccountType.IsActive = isActive;
            return repaymentAccountType;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long IdRepaymentAccountType {
            get {
                return this._IdRepaymentAccountType;
            }
            set {
                // Writing back the value already stored raises no notifications, so it does not
                // mark the entity as modified in the change tracker.
                if ((this._IdRepaymentAccountType != value)) {
                    // Runs while the old key is still stored and before the tracker hears of the
                    // change, so an implementation in another part of the partial class sees both
                    // values. Where no implementing declaration exists, the call has no effect.
                    this.OnIdRepaymentAccountTypeChanging(value);
                    // ReportPropertyChanging has to come before the write so that the change
                    // tracker can record the original value. The string passed must match the
                    // mapped property name.
                    this.ReportPropertyChanging("IdRepaymentAccountType");
                    // The long overload of SetValidValue returns its argument unchanged, so for
                    // this column nothing is rejected at this step.
                    this._IdRepaymentAccountType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported after the field is written, so the tracker and any listeners
                    // observe the new key; on an attached entity this marks the property as
                    // modified.
                    this.ReportPropertyChanged("IdRepaymentAccountType");
                    this.OnIdRepaymentAccountTypeChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; on a new object it is 0 until something assigns it.
        /// </summary>
        private long _IdRepaymentAccountType;
        /// <summary>
        /// Declared without bodies, so another part of the partial class may supply them. Changing
        /// receives the proposed value before the write, and Changed runs after the write with no
        /// arguments.
        /// </summary>
        partial void OnIdRepaymentAccountTypeChanging(long value);
        partial void OnIdRepaymentAccountTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Code {
            get {
                return this._Code;
            }
            set {
                if ((this._Code != value)) {
                    this.OnCodeChanging(value);
                    this.ReportPropertyChanging("Code");
                    // Code is mapped with IsNullable=true, and the true flag here lets a null pass
                    // SetValidValue. The flag must stay in step with the mapping attribute above
                    // it.
                    this._Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Code");
                    this.OnCodeChanged();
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
        public string Name {
            get {
                return this._Name;
            }
            set {
                if ((this._Name != value)) {
                    this.OnNameChanging(value);
                    this.ReportPropertyChanging("Name");
                    // Name is mapped as non-nullable, so the false flag makes SetValidValue throw
                    // a ConstraintException when given null. That happens before the field is
                    // written, so _Name keeps its previous text and the Changed calls after it do
                    // not run.
                    this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Name");
                    this.OnNameChanged();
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
        public string NameCz {
            get {
                return this._NameCz;
            }
            set {
                if ((this._NameCz != value)) {
                    this.OnNameCzChanging(value);
                    this.ReportPropertyChanging("NameCz");
                    // Accepts null like Code, because both the mapping attribute and the flag
                    // allow it.
                    this._NameCz = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("NameCz");
                    this.OnNameCzChanged();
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
        public global::System.DateTime ValidFrom {
            get {
                return this._ValidFrom;
            }
            set {
                // DateTime equality compares only ticks and ignores Kind. A value with the same
                // ticks but a different Kind, such as Local against Unspecified, therefore counts
                // as unchanged, and the stored Kind is kept.
                if ((this._ValidFrom != value)) {
                    this.OnValidFromChanging(value);
                    this.ReportPropertyChanging("ValidFrom");
                    this._ValidFrom = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidFrom");
                    this.OnValidFromChanged();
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
        public Nullable<global::System.DateTime> ValidTo {
            get {
                return this._ValidTo;
            }
            set {
                // The lifted comparison on Nullable<DateTime> treats two nulls as equal and treats
                // null against any date as different. Clearing ValidTo from a date to null
                // therefore runs the full notification sequence.
                if ((this._ValidTo != value)) {
                    this.OnValidToChanging(value);
                    this.ReportPropertyChanging("ValidTo");
                    this._ValidTo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ValidTo");
                    this.OnValidToChanged();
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
        public decimal CreatedByOfficerId {
            get {
                return this._CreatedByOfficerId;
            }
            set {
                // Decimal equality ignores scale, so replacing 5m with 5.00m counts as no change
                // and the stored value keeps its original scale.
                if ((this._CreatedByOfficerId != value)) {
                    this.OnCreatedByOfficerIdChanging(value);
                    this.ReportPropertyChanging("CreatedByOfficerId");
                    this._CreatedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreatedByOfficerId");
                    this.OnCreatedByOfficerIdChanged();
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
        public global::System.DateTime Created {
            get {
                return this._Created;
            }
            set {
                if ((this._Created != value)) {
                    this.OnCreatedChanging(value);
                    this.ReportPropertyChanging("Created");
                    this._Created = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Created");
                    this.OnCreatedChanged();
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
        public Nullable<decimal> ModifiedByOfficerId {
            get {
                return this._ModifiedByOfficerId;
            }
            set {
                // Compared as Nullable<decimal>: going from null to 0m is a change, while going
                // from 7.0m to 7m is not.
                if ((this._ModifiedByOfficerId != value)) {
                    this.OnModifiedByOfficerIdChanging(value);
                    this.ReportPropertyChanging("ModifiedByOfficerId");
                    this._ModifiedByOfficerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ModifiedByOfficerId");
                    this.OnModifiedByOfficerIdChanged();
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
        public global::System.DateTime Lastmodified {
            get {
                return this._Lastmodified;
            }
            set {
                // No other setter in this class assigns Lastmodified; it changes only when this
                // property is set, including from the factory.
                if ((this._Lastmodified != value)) {
                    this.OnLastmodifiedChanging(value);
                    this.ReportPropertyChanging("Lastmodified");
                    this._Lastmodified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Lastmodified");
                    this.OnLastmodifiedChanged();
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
        public bool IsActive {
            get {
                return this._IsActive;
            }
            set {
                // No code here derives IsActive from ValidFrom or ValidTo; the flag is stored on
                // its own.
                if ((this._IsActive != value)) {
                    this.OnIsActiveChanging(value);
                    this.ReportPropertyChanging("IsActive");
                    this._IsActive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsActive");
                    this.OnIsActiveChanged();
                }
            }
        }
        private bool _IsActive;
        partial void OnIsActiveChanging(bool value);
        partial void OnIsActiveChanged();

        #endregion

        /// <summary>
        /// Has no DataMember attribute, so DataContractSerializer leaves it out of the serialized
        /// entity. It is recomputed on every read from ToString.
        /// </summary>
        public string DisplayField {
            get {
                return this.ToString();
            }
        }
        
        /// <summary>
        /// Id without typeoutput
        /// </summary>
        public long Id {
            get {
                // Not mapped and not serialized; it returns the current key on every read, so it
                // follows any later change to IdRepaymentAccountType.
                return this.IdRepaymentAccountType;
            }
        }

        /// <summary>
        /// Overridden ToString method
        /// </summary>
        /// <returns>String representation of object</returns>
        public override string ToString() {
            // Delegates wholly to ToStringSimple through this. Because DisplayField calls
            // ToString, changing this override also changes the display text.
            return this.ToStringSimple();
        }
    }

    #endregion
}
