/*
 * Defines the RepaymentScheduleType entity as an Entity Framework EntityObject that implements
 * ICodebook. It has a long key, optional Code and NameCz, a required Name, ValidFrom and an
 * optional ValidTo, creator and modifier officer ids, a Lastmodified stamp and IsActive. The
 * factory creates an instance with the required columns set. Each property setter ignores values
 * equal to the stored one; otherwise it calls a partial Changing hook, reports to the change
 * tracker, writes through SetValidValue, reports again and calls a partial Changed hook. Id
 * exposes the key, and DisplayField exposes ToString, which calls ToStringSimple.
 */
using System;

namespace NORSATIX.Isor.Common.DAL {
    
    #region Entities
    
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Common.DAL", Name="RepaymentScheduleType")]
    public partial class RepaymentScheduleType : global::System.Data.Objects.DataClasses.EntityObject, NORSATIX.Isor.Common.Data.ICodebook {

        #region Factory Method
    
        /// <summary>
        /// Create a new RepaymentScheduleType object.
        /// </summary>
        /// <param name="idRepaymentScheduleType">Initial value of the IdRepaymentScheduleType property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="validFrom">Initial value of the ValidFrom property.</param>
        /// <param name="createdByOfficerId">Initial value of the CreatedByOfficerId property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static RepaymentScheduleType CreateRepaymentScheduleType(long idRepaymentScheduleType, global::System.String name, global::System.DateTime validFrom, decimal createdByOfficerId, global::System.DateTime created, global::System.DateTime lastmodified, bool isActive) {
            // Populates the new object through its setters, so the equality guards apply.
            // Arguments that equal the field defaults, such as 0 for the key or the officer id and
            // false for isActive, change nothing and raise no notifications. Code, NameCz, ValidTo
            // and ModifiedByOfficerId are left null.
            RepaymentScheduleType repaymentScheduleType = new RepaymentScheduleType();
            repaymentScheduleType.IdRepaymentScheduleType = idRepaymentScheduleType;
            repaymentScheduleType.Name = name;
            repaymentScheduleType.ValidFrom = validFrom;
            repaymentScheduleType.CreatedByOfficerId = createdByOfficerId;
            repaymentScheduleType.Created = created;
            repaymentScheduleType.Lastmodified = lastmodified;
            repaymentScheduleType.IsActive = isActive;
            return repaymentScheduleType;
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long IdRepaymentScheduleType {
            get {
                return this._IdRepaymentScheduleType;
            }
            set {
                // Returning early on an equal value keeps a repeated assignment from being
                // recorded as a modification.
                if ((this._IdRepaymentScheduleType != value)) {
                    // The proposed key is passed while the old one is still stored; without an
                    // implementing declaration in another part of the partial class, this call
                    // does nothing.
                    this.OnIdRepaymentScheduleTypeChanging(value);
                    // Needed before the write so that the change tracker can keep the original
                    // value; the property name string must match the mapping exactly.
                    this.ReportPropertyChanging("IdRepaymentScheduleType");
                    // For a long, SetValidValue returns the value as given.
                    this._IdRepaymentScheduleType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Follows the write, so listeners and the tracker see the new key; on a
                    // tracked entity this marks the property as modified.
                    this.ReportPropertyChanged("IdRepaymentScheduleType");
                    // Last step, run only after both change reports succeed.
                    this.OnIdRepaymentScheduleTypeChanged();
                }
            }
        }
        /// <summary>
        /// Key storage; 0 on a newly constructed object.
        /// </summary>
        private long _IdRepaymentScheduleType;
        partial void OnIdRepaymentScheduleTypeChanging(long value);
        partial void OnIdRepaymentScheduleTypeChanged();
        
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
                    // The true flag allows null, in line with IsNullable=true on the mapping
                    // attribute; if the two disagree, null handling here and in the model will
                    // differ.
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
                    // Null is rejected with a ConstraintException because the flag is false. The
                    // throw comes before the assignment, so the previous Name is retained and
                    // OnNameChanged is not called.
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
                    // Allows null, matching the nullable mapping; the value is stored as passed.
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
                // DateTime == looks at ticks only. A ValidFrom with the same ticks but another
                // Kind is skipped, so the stored Kind does not change.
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
                // The nullable comparison treats null and null as equal and null against a date as
                // unequal, so clearing or setting ValidTo triggers the full sequence.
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
                // Decimal comparison ignores scale: 2.50m and 2.5m are equal, so such an
                // assignment is skipped and the original scale is kept.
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
                // Like the other setters, this one does not check Created against ValidFrom or
                // Lastmodified; any DateTime that differs from the stored one is accepted.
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
                // Comparison of Nullable<decimal>: null to 0m is a change; 4.0m to 4m is not.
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
                // Nothing else in this class assigns Lastmodified; it changes only when set here.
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
                // Stored without reference to ValidFrom or ValidTo; the class does not derive one
                // from the other.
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
        /// Recomputed on each read from ToString; without a DataMember attribute it is left out by
        /// DataContractSerializer.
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
                // Reads IdRepaymentScheduleType each time, so it always matches the current key;
                // it is neither mapped nor serialized.
                return this.IdRepaymentScheduleType;
            }
        }

        /// <summary>
        /// Overridden ToString method
        /// </summary>
        /// <returns>String representation of object</returns>
        public override string ToString() {
            // Hands the whole result to ToStringSimple. DisplayField calls this method, so both
            // return the same text.
            return this.ToStringSimple();
        }
    }

    #endregion
}
