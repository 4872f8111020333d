/*
 * Maps one cut-off record to an Entity Framework entity. The record has a key, nine groups of
 * checklist fields, audit columns, free-text notes and a link to a Header entity. Every scalar
 * setter follows one path: it compares the new value with the stored one, and only on a real
 * change does it call a partial hook, report the change to the change tracker, store the value
 * through StructuralObject.SetValidValue, report completion and call a second hook. CreateCutOff
 * builds an instance by passing the non-nullable values through those setters. The read-only
 * StatusText properties turn each group's StatusCode into display text on first read and keep it
 * in one private field per group.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="CutOff")]
    public partial class CutOff : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new CutOff object.
        /// </summary>
        /// <param name="idCutOff">Initial value of the IdCutOff property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdById">Initial value of the CreatedById property.</param>
        /// <param name="dateCreated">Initial value of the DateCreated property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static CutOff CreateCutOff(global::System.Int64 idCutOff, global::System.String createdBy, global::System.Int64 createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            // Only the six properties mapped as non-nullable are set here. Every other scalar
            // starts at its type default, which is null for strings and Nullable values, and the
            // Header link starts empty. Each assignment runs the full setter, so a value equal to
            // the field's default, such as idCutOff 0 or isActive false, fails the inequality
            // check and raises no events or hooks.
            CutOff cutOff = new CutOff();
            // Assigning the key first does not affect the later assignments; each setter works on
            // its own field and none of them reads another property.
            cutOff.IdCutOff = idCutOff;
            // A null createdBy is not rejected on this path. _CreatedBy already holds null, so
            // null != null is false, and SetValidValue(value, false), which throws a
            // ConstraintException for null, is never reached. A non-null name passes the check and
            // is stored with events.
            cutOff.CreatedBy = createdBy;
            // An Int64 id of 0 equals the field's initial value, so it is kept silently; any other
            // id, for example 42, runs the full notification sequence.
            cutOff.CreatedById = createdById;
            // dateCreated and lastModified are stored as given, and no ordering between them is
            // checked. DateTime.MinValue equals the field's initial value, so it is stored without
            // events.
            cutOff.DateCreated = dateCreated;
            cutOff.LastModified = lastModified;
            // Setting isActive to true fires the IsActive events, because the new field starts at
            // false.
            cutOff.IsActive = isActive;
            // The object is returned detached: nothing here adds it to a context, so the change
            // events raised above only reach listeners and hooks, not a tracker.
            return cutOff;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the record (EntityKeyProperty=true), mapped as non-nullable; the Int64
        /// field starts at 0 until a value is assigned. Entity Framework identifies the row through
        /// this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 IdCutOff
        {
            get
            {
                return _IdCutOff;
            }
            set
            {
                // This equality check guards the whole notification sequence. Assigning the
                // current value again, for example IdCutOff = 5 when it is already 5, does
                // nothing: no hook runs and the change tracker hears of no change.
                if (_IdCutOff != value)
                {
                    // Partial hook called while _IdCutOff still holds the old value, with the new
                    // value as its argument. A body in another part of this partial class can
                    // inspect the change before tracking starts; with no body, the call does
                    // nothing.
                    OnIdCutOffChanging(value);
                    // Tells Entity Framework the property is about to change, naming it exactly as
                    // mapped. The tracker can still read the old value at this point, which is why
                    // this call must come before the field is written.
                    ReportPropertyChanging("IdCutOff");
                    // For a value type, SetValidValue hands the value back unchanged. Only the
                    // string overloads called with false as the second argument add a null check.
                    _IdCutOff = StructuralObject.SetValidValue(value);
                    // Closes the pair opened by ReportPropertyChanging. Entity Framework marks the
                    // property modified so it is written on the next save, and PropertyChanged
                    // listeners are notified with this name.
                    ReportPropertyChanged("IdCutOff");
                    // Second partial hook, run after the value is stored and reported, so a body
                    // here sees the final state of the entity.
                    OnIdCutOffChanged();
                }
            }
        }
        /// <summary>
        /// Backing field, written only inside the setter between the two Report calls. Writing it
        /// directly would skip the hooks and change tracking, and the change would not be saved.
        /// </summary>
        private global::System.Int64 _IdCutOff;
        partial void OnIdCutOffChanging(global::System.Int64 value);
        partial void OnIdCutOffChanged();
    
        /// <summary>
        /// Nullable flag that opens the first of nine checklist groups. Each group has a flag, a
        /// Note string, a decimal Status and a string StatusCode; six of the groups also have a Ct
        /// string. The flag has three states: null, false and true.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> GccConsolidation
        {
            get
            {
                return _GccConsolidation;
            }
            set
            {
                // The lifted != on Nullable<bool> treats null as a distinct value. Going from null
                // to false fires the full sequence, false to false does not, and true back to null
                // fires it again.
                if (_GccConsolidation != value)
                {
                    OnGccConsolidationChanging(value);
                    ReportPropertyChanging("GccConsolidation");
                    // The value-type overload of SetValidValue accepts null for Nullable<bool>,
                    // and the mapping sets no IsNullable=false here, so clearing the flag to null
                    // is allowed.
                    _GccConsolidation = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GccConsolidation");
                    OnGccConsolidationChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _GccConsolidation;
        partial void OnGccConsolidationChanging(Nullable<global::System.Boolean> value);
        partial void OnGccConsolidationChanged();
    
        /// <summary>
        /// Free-text note for the GccConsolidation group. Strings are compared with the string !=
        /// operator, which compares content, so a different string instance with the same
        /// characters raises no events.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccConsolidationNote
        {
            get
            {
                return _GccConsolidationNote;
            }
            set
            {
                if (_GccConsolidationNote != value)
                {
                    OnGccConsolidationNoteChanging(value);
                    ReportPropertyChanging("GccConsolidationNote");
                    // The second argument, true, allows null, so assigning null clears the note;
                    // CreatedBy passes false, where null would raise a ConstraintException. An
                    // empty string is stored as given and differs from null under the != check, so
                    // going from null to an empty string fires the events.
                    _GccConsolidationNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccConsolidationNote");
                    OnGccConsolidationNoteChanged();
                }
            }
        }
        private global::System.String _GccConsolidationNote;
        partial void OnGccConsolidationNoteChanging(global::System.String value);
        partial void OnGccConsolidationNoteChanged();
    
        /// <summary>
        /// Decimal status of the group, kept apart from GccConsolidationStatusCode. The display
        /// text further down is built from the code, not from this number.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> GccConsolidationStatus
        {
            get
            {
                return _GccConsolidationStatus;
            }
            set
            {
                // Decimal equality ignores scale, so changing 1.0m to 1.00m is not a change here
                // and the stored value keeps its old scale. Changing 1.0m to 1.5m fires the full
                // sequence, and null and 0m count as different.
                if (_GccConsolidationStatus != value)
                {
                    OnGccConsolidationStatusChanging(value);
                    ReportPropertyChanging("GccConsolidationStatus");
                    _GccConsolidationStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GccConsolidationStatus");
                    OnGccConsolidationStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _GccConsolidationStatus;
        partial void OnGccConsolidationStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnGccConsolidationStatusChanged();
    
        /// <summary>
        /// String code that GccConsolidationStatusText turns into display text. That text is cached
        /// on first read and this setter does not clear it, so a code assigned after the text has
        /// been read does not show in the text of the same instance.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccConsolidationStatusCode
        {
            get
            {
                return _GccConsolidationStatusCode;
            }
            set
            {
                if (_GccConsolidationStatusCode != value)
                {
                    OnGccConsolidationStatusCodeChanging(value);
                    ReportPropertyChanging("GccConsolidationStatusCode");
                    // Stored with SetValidValue(value, true), so a null code is accepted. A null
                    // code is also what the text lookup receives on first read if none was ever
                    // assigned.
                    _GccConsolidationStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccConsolidationStatusCode");
                    OnGccConsolidationStatusCodeChanged();
                }
            }
        }
        private global::System.String _GccConsolidationStatusCode;
        partial void OnGccConsolidationStatusCodeChanging(global::System.String value);
        partial void OnGccConsolidationStatusCodeChanged();
    
        /// <summary>
        /// Nullable string of the GccConsolidation group. Null and empty are distinct values under
        /// the change check, exactly as for the note.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccConsolidationCt
        {
            get
            {
                return _GccConsolidationCt;
            }
            set
            {
                if (_GccConsolidationCt != value)
                {
                    OnGccConsolidationCtChanging(value);
                    ReportPropertyChanging("GccConsolidationCt");
                    _GccConsolidationCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccConsolidationCt");
                    OnGccConsolidationCtChanged();
                }
            }
        }
        private global::System.String _GccConsolidationCt;
        partial void OnGccConsolidationCtChanging(global::System.String value);
        partial void OnGccConsolidationCtChanged();
    
        /// <summary>
        /// Second group, with the same five members and the same setter rules as the
        /// GccConsolidation group; its code feeds GccMemberStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> GccMember
        {
            get
            {
                return _GccMember;
            }
            set
            {
                // A tri-state value like GccConsolidation: only a real move between null, false
                // and true reaches the tracker.
                if (_GccMember != value)
                {
                    OnGccMemberChanging(value);
                    ReportPropertyChanging("GccMember");
                    _GccMember = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GccMember");
                    OnGccMemberChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _GccMember;
        partial void OnGccMemberChanging(Nullable<global::System.Boolean> value);
        partial void OnGccMemberChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccMemberNote
        {
            get
            {
                return _GccMemberNote;
            }
            set
            {
                if (_GccMemberNote != value)
                {
                    OnGccMemberNoteChanging(value);
                    ReportPropertyChanging("GccMemberNote");
                    _GccMemberNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccMemberNote");
                    OnGccMemberNoteChanged();
                }
            }
        }
        private global::System.String _GccMemberNote;
        partial void OnGccMemberNoteChanging(global::System.String value);
        partial void OnGccMemberNoteChanged();
    
        /// <summary>
        /// Assigning null when the field is already null is no change. Null to 0m is a change,
        /// because the lifted != returns true when exactly one side is null.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> GccMemberStatus
        {
            get
            {
                return _GccMemberStatus;
            }
            set
            {
                if (_GccMemberStatus != value)
                {
                    OnGccMemberStatusChanging(value);
                    ReportPropertyChanging("GccMemberStatus");
                    _GccMemberStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GccMemberStatus");
                    OnGccMemberStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _GccMemberStatus;
        partial void OnGccMemberStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnGccMemberStatusChanged();
    
        /// <summary>
        /// GccMemberStatusText reads this only on its first access. A later assignment changes what
        /// is saved but not the cached text.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccMemberStatusCode
        {
            get
            {
                return _GccMemberStatusCode;
            }
            set
            {
                if (_GccMemberStatusCode != value)
                {
                    OnGccMemberStatusCodeChanging(value);
                    ReportPropertyChanging("GccMemberStatusCode");
                    _GccMemberStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccMemberStatusCode");
                    OnGccMemberStatusCodeChanged();
                }
            }
        }
        private global::System.String _GccMemberStatusCode;
        partial void OnGccMemberStatusCodeChanging(global::System.String value);
        partial void OnGccMemberStatusCodeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String GccMemberCt
        {
            get
            {
                return _GccMemberCt;
            }
            set
            {
                // Same nullable-string rule as the other Ct members; a whitespace-only value is
                // stored as given, since SetValidValue checks only for null.
                if (_GccMemberCt != value)
                {
                    OnGccMemberCtChanging(value);
                    ReportPropertyChanging("GccMemberCt");
                    _GccMemberCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("GccMemberCt");
                    OnGccMemberCtChanged();
                }
            }
        }
        private global::System.String _GccMemberCt;
        partial void OnGccMemberCtChanging(global::System.String value);
        partial void OnGccMemberCtChanged();
    
        /// <summary>
        /// Third group. Unlike the others, it has two extra strings, CruNegativeCt and
        /// CruNegativeNoteCt, besides the note, the status and the code.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> CruNegative
        {
            get
            {
                return _CruNegative;
            }
            set
            {
                if (_CruNegative != value)
                {
                    OnCruNegativeChanging(value);
                    ReportPropertyChanging("CruNegative");
                    _CruNegative = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CruNegative");
                    OnCruNegativeChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _CruNegative;
        partial void OnCruNegativeChanging(Nullable<global::System.Boolean> value);
        partial void OnCruNegativeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String CruNegativeNote
        {
            get
            {
                return _CruNegativeNote;
            }
            set
            {
                if (_CruNegativeNote != value)
                {
                    OnCruNegativeNoteChanging(value);
                    ReportPropertyChanging("CruNegativeNote");
                    _CruNegativeNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CruNegativeNote");
                    OnCruNegativeNoteChanged();
                }
            }
        }
        private global::System.String _CruNegativeNote;
        partial void OnCruNegativeNoteChanging(global::System.String value);
        partial void OnCruNegativeNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> CruNegativeStatus
        {
            get
            {
                return _CruNegativeStatus;
            }
            set
            {
                // Same decimal rule as the other status values: a change such as 2m to 2.000m is
                // ignored, while 2m to 3m is tracked.
                if (_CruNegativeStatus != value)
                {
                    OnCruNegativeStatusChanging(value);
                    ReportPropertyChanging("CruNegativeStatus");
                    _CruNegativeStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CruNegativeStatus");
                    OnCruNegativeStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _CruNegativeStatus;
        partial void OnCruNegativeStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnCruNegativeStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String CruNegativeStatusCode
        {
            get
            {
                return _CruNegativeStatusCode;
            }
            set
            {
                // Source code for CruNegativeStatusText, looked up with whatever language is
                // current when that text is first read.
                if (_CruNegativeStatusCode != value)
                {
                    OnCruNegativeStatusCodeChanging(value);
                    ReportPropertyChanging("CruNegativeStatusCode");
                    _CruNegativeStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CruNegativeStatusCode");
                    OnCruNegativeStatusCodeChanged();
                }
            }
        }
        private global::System.String _CruNegativeStatusCode;
        partial void OnCruNegativeStatusCodeChanging(global::System.String value);
        partial void OnCruNegativeStatusCodeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String CruNegativeCt
        {
            get
            {
                return _CruNegativeCt;
            }
            set
            {
                if (_CruNegativeCt != value)
                {
                    OnCruNegativeCtChanging(value);
                    ReportPropertyChanging("CruNegativeCt");
                    _CruNegativeCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CruNegativeCt");
                    OnCruNegativeCtChanged();
                }
            }
        }
        private global::System.String _CruNegativeCt;
        partial void OnCruNegativeCtChanging(global::System.String value);
        partial void OnCruNegativeCtChanged();
    
        /// <summary>
        /// Extra nullable string of the CruNegative group, paired by name with CruNegativeNote;
        /// like every optional string here, it goes through SetValidValue(value, true).
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String CruNegativeNoteCt
        {
            get
            {
                return _CruNegativeNoteCt;
            }
            set
            {
                if (_CruNegativeNoteCt != value)
                {
                    OnCruNegativeNoteCtChanging(value);
                    ReportPropertyChanging("CruNegativeNoteCt");
                    _CruNegativeNoteCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CruNegativeNoteCt");
                    OnCruNegativeNoteCtChanged();
                }
            }
        }
        private global::System.String _CruNegativeNoteCt;
        partial void OnCruNegativeNoteCtChanging(global::System.String value);
        partial void OnCruNegativeNoteCtChanged();
    
        /// <summary>
        /// Fourth group, TradeFinance, laid out like GccConsolidation: flag, note, decimal status,
        /// code and Ct string. TradeFinanceStatusCode feeds TradeFinanceStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> TradeFinance
        {
            get
            {
                return _TradeFinance;
            }
            set
            {
                if (_TradeFinance != value)
                {
                    OnTradeFinanceChanging(value);
                    ReportPropertyChanging("TradeFinance");
                    _TradeFinance = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TradeFinance");
                    OnTradeFinanceChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _TradeFinance;
        partial void OnTradeFinanceChanging(Nullable<global::System.Boolean> value);
        partial void OnTradeFinanceChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String TradeFinanceNote
        {
            get
            {
                return _TradeFinanceNote;
            }
            set
            {
                if (_TradeFinanceNote != value)
                {
                    OnTradeFinanceNoteChanging(value);
                    ReportPropertyChanging("TradeFinanceNote");
                    _TradeFinanceNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TradeFinanceNote");
                    OnTradeFinanceNoteChanged();
                }
            }
        }
        private global::System.String _TradeFinanceNote;
        partial void OnTradeFinanceNoteChanging(global::System.String value);
        partial void OnTradeFinanceNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> TradeFinanceStatus
        {
            get
            {
                return _TradeFinanceStatus;
            }
            set
            {
                if (_TradeFinanceStatus != value)
                {
                    OnTradeFinanceStatusChanging(value);
                    ReportPropertyChanging("TradeFinanceStatus");
                    // The decimal status and the string code of this group are independent
                    // properties, and setting one does not update the other.
                    _TradeFinanceStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TradeFinanceStatus");
                    OnTradeFinanceStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _TradeFinanceStatus;
        partial void OnTradeFinanceStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnTradeFinanceStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String TradeFinanceStatusCode
        {
            get
            {
                return _TradeFinanceStatusCode;
            }
            set
            {
                if (_TradeFinanceStatusCode != value)
                {
                    OnTradeFinanceStatusCodeChanging(value);
                    ReportPropertyChanging("TradeFinanceStatusCode");
                    _TradeFinanceStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TradeFinanceStatusCode");
                    OnTradeFinanceStatusCodeChanged();
                }
            }
        }
        private global::System.String _TradeFinanceStatusCode;
        partial void OnTradeFinanceStatusCodeChanging(global::System.String value);
        partial void OnTradeFinanceStatusCodeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String TradeFinanceCt
        {
            get
            {
                return _TradeFinanceCt;
            }
            set
            {
                if (_TradeFinanceCt != value)
                {
                    OnTradeFinanceCtChanging(value);
                    ReportPropertyChanging("TradeFinanceCt");
                    _TradeFinanceCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("TradeFinanceCt");
                    OnTradeFinanceCtChanged();
                }
            }
        }
        private global::System.String _TradeFinanceCt;
        partial void OnTradeFinanceCtChanging(global::System.String value);
        partial void OnTradeFinanceCtChanged();
    
        /// <summary>
        /// ClientStartUp group, with the same five-member layout; ClientStartUpStatusCode supplies
        /// the code for ClientStartUpStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> ClientStartUp
        {
            get
            {
                return _ClientStartUp;
            }
            set
            {
                if (_ClientStartUp != value)
                {
                    OnClientStartUpChanging(value);
                    ReportPropertyChanging("ClientStartUp");
                    _ClientStartUp = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClientStartUp");
                    OnClientStartUpChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _ClientStartUp;
        partial void OnClientStartUpChanging(Nullable<global::System.Boolean> value);
        partial void OnClientStartUpChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ClientStartUpNote
        {
            get
            {
                return _ClientStartUpNote;
            }
            set
            {
                if (_ClientStartUpNote != value)
                {
                    OnClientStartUpNoteChanging(value);
                    ReportPropertyChanging("ClientStartUpNote");
                    _ClientStartUpNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ClientStartUpNote");
                    OnClientStartUpNoteChanged();
                }
            }
        }
        private global::System.String _ClientStartUpNote;
        partial void OnClientStartUpNoteChanging(global::System.String value);
        partial void OnClientStartUpNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> ClientStartUpStatus
        {
            get
            {
                return _ClientStartUpStatus;
            }
            set
            {
                if (_ClientStartUpStatus != value)
                {
                    OnClientStartUpStatusChanging(value);
                    ReportPropertyChanging("ClientStartUpStatus");
                    _ClientStartUpStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ClientStartUpStatus");
                    OnClientStartUpStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ClientStartUpStatus;
        partial void OnClientStartUpStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnClientStartUpStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ClientStartUpStatusCode
        {
            get
            {
                return _ClientStartUpStatusCode;
            }
            set
            {
                if (_ClientStartUpStatusCode != value)
                {
                    OnClientStartUpStatusCodeChanging(value);
                    ReportPropertyChanging("ClientStartUpStatusCode");
                    // Each setter reports its own property name. Renaming a property without
                    // changing the strings in both Report calls would break the match with the
                    // mapped property.
                    _ClientStartUpStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ClientStartUpStatusCode");
                    OnClientStartUpStatusCodeChanged();
                }
            }
        }
        private global::System.String _ClientStartUpStatusCode;
        partial void OnClientStartUpStatusCodeChanging(global::System.String value);
        partial void OnClientStartUpStatusCodeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ClientStartUpCt
        {
            get
            {
                return _ClientStartUpCt;
            }
            set
            {
                if (_ClientStartUpCt != value)
                {
                    OnClientStartUpCtChanging(value);
                    ReportPropertyChanging("ClientStartUpCt");
                    _ClientStartUpCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ClientStartUpCt");
                    OnClientStartUpCtChanged();
                }
            }
        }
        private global::System.String _ClientStartUpCt;
        partial void OnClientStartUpCtChanging(global::System.String value);
        partial void OnClientStartUpCtChanged();
    
        /// <summary>
        /// FinancingRequest group, with the same five-member layout; FinancingRequestStatusCode
        /// feeds FinancingRequestStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> FinancingRequest
        {
            get
            {
                return _FinancingRequest;
            }
            set
            {
                if (_FinancingRequest != value)
                {
                    OnFinancingRequestChanging(value);
                    ReportPropertyChanging("FinancingRequest");
                    _FinancingRequest = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FinancingRequest");
                    OnFinancingRequestChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _FinancingRequest;
        partial void OnFinancingRequestChanging(Nullable<global::System.Boolean> value);
        partial void OnFinancingRequestChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String FinancingRequestNote
        {
            get
            {
                return _FinancingRequestNote;
            }
            set
            {
                if (_FinancingRequestNote != value)
                {
                    OnFinancingRequestNoteChanging(value);
                    ReportPropertyChanging("FinancingRequestNote");
                    _FinancingRequestNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancingRequestNote");
                    OnFinancingRequestNoteChanged();
                }
            }
        }
        private global::System.String _FinancingRequestNote;
        partial void OnFinancingRequestNoteChanging(global::System.String value);
        partial void OnFinancingRequestNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> FinancingRequestStatus
        {
            get
            {
                return _FinancingRequestStatus;
            }
            set
            {
                if (_FinancingRequestStatus != value)
                {
                    OnFinancingRequestStatusChanging(value);
                    ReportPropertyChanging("FinancingRequestStatus");
                    _FinancingRequestStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FinancingRequestStatus");
                    OnFinancingRequestStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _FinancingRequestStatus;
        partial void OnFinancingRequestStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnFinancingRequestStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String FinancingRequestStatusCode
        {
            get
            {
                return _FinancingRequestStatusCode;
            }
            set
            {
                if (_FinancingRequestStatusCode != value)
                {
                    OnFinancingRequestStatusCodeChanging(value);
                    ReportPropertyChanging("FinancingRequestStatusCode");
                    _FinancingRequestStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancingRequestStatusCode");
                    OnFinancingRequestStatusCodeChanged();
                }
            }
        }
        private global::System.String _FinancingRequestStatusCode;
        partial void OnFinancingRequestStatusCodeChanging(global::System.String value);
        partial void OnFinancingRequestStatusCodeChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String FinancingRequestCt
        {
            get
            {
                return _FinancingRequestCt;
            }
            set
            {
                if (_FinancingRequestCt != value)
                {
                    OnFinancingRequestCtChanging(value);
                    ReportPropertyChanging("FinancingRequestCt");
                    _FinancingRequestCt = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancingRequestCt");
                    OnFinancingRequestCtChanged();
                }
            }
        }
        private global::System.String _FinancingRequestCt;
        partial void OnFinancingRequestCtChanging(global::System.String value);
        partial void OnFinancingRequestCtChanged();
    
        /// <summary>
        /// The RegionalFc group has only four members: flag, note, decimal status and code, with no
        /// Ct string. ActivityFacility and Equipment below share this four-member layout.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> RegionalFc
        {
            get
            {
                return _RegionalFc;
            }
            set
            {
                if (_RegionalFc != value)
                {
                    OnRegionalFcChanging(value);
                    ReportPropertyChanging("RegionalFc");
                    _RegionalFc = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RegionalFc");
                    OnRegionalFcChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _RegionalFc;
        partial void OnRegionalFcChanging(Nullable<global::System.Boolean> value);
        partial void OnRegionalFcChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String RegionalFcNote
        {
            get
            {
                return _RegionalFcNote;
            }
            set
            {
                if (_RegionalFcNote != value)
                {
                    OnRegionalFcNoteChanging(value);
                    ReportPropertyChanging("RegionalFcNote");
                    _RegionalFcNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RegionalFcNote");
                    OnRegionalFcNoteChanged();
                }
            }
        }
        private global::System.String _RegionalFcNote;
        partial void OnRegionalFcNoteChanging(global::System.String value);
        partial void OnRegionalFcNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> RegionalFcStatus
        {
            get
            {
                return _RegionalFcStatus;
            }
            set
            {
                if (_RegionalFcStatus != value)
                {
                    OnRegionalFcStatusChanging(value);
                    ReportPropertyChanging("RegionalFcStatus");
                    _RegionalFcStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RegionalFcStatus");
                    OnRegionalFcStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _RegionalFcStatus;
        partial void OnRegionalFcStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnRegionalFcStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String RegionalFcStatusCode
        {
            get
            {
                return _RegionalFcStatusCode;
            }
            set
            {
                if (_RegionalFcStatusCode != value)
                {
                    OnRegionalFcStatusCodeChanging(value);
                    ReportPropertyChanging("RegionalFcStatusCode");
                    // Last member of the RegionalFc group; its value is what RegionalFcStatusText
                    // passes to the lookup.
                    _RegionalFcStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RegionalFcStatusCode");
                    OnRegionalFcStatusCodeChanged();
                }
            }
        }
        private global::System.String _RegionalFcStatusCode;
        partial void OnRegionalFcStatusCodeChanging(global::System.String value);
        partial void OnRegionalFcStatusCodeChanged();
    
        /// <summary>
        /// ActivityFacility group, with four members like RegionalFc; ActivityFacilityStatusCode
        /// feeds ActivityFacilityStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> ActivityFacility
        {
            get
            {
                return _ActivityFacility;
            }
            set
            {
                if (_ActivityFacility != value)
                {
                    OnActivityFacilityChanging(value);
                    ReportPropertyChanging("ActivityFacility");
                    _ActivityFacility = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ActivityFacility");
                    OnActivityFacilityChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _ActivityFacility;
        partial void OnActivityFacilityChanging(Nullable<global::System.Boolean> value);
        partial void OnActivityFacilityChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ActivityFacilityNote
        {
            get
            {
                return _ActivityFacilityNote;
            }
            set
            {
                if (_ActivityFacilityNote != value)
                {
                    OnActivityFacilityNoteChanging(value);
                    ReportPropertyChanging("ActivityFacilityNote");
                    _ActivityFacilityNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ActivityFacilityNote");
                    OnActivityFacilityNoteChanged();
                }
            }
        }
        private global::System.String _ActivityFacilityNote;
        partial void OnActivityFacilityNoteChanging(global::System.String value);
        partial void OnActivityFacilityNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> ActivityFacilityStatus
        {
            get
            {
                return _ActivityFacilityStatus;
            }
            set
            {
                if (_ActivityFacilityStatus != value)
                {
                    OnActivityFacilityStatusChanging(value);
                    ReportPropertyChanging("ActivityFacilityStatus");
                    _ActivityFacilityStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ActivityFacilityStatus");
                    OnActivityFacilityStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _ActivityFacilityStatus;
        partial void OnActivityFacilityStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnActivityFacilityStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ActivityFacilityStatusCode
        {
            get
            {
                return _ActivityFacilityStatusCode;
            }
            set
            {
                if (_ActivityFacilityStatusCode != value)
                {
                    OnActivityFacilityStatusCodeChanging(value);
                    ReportPropertyChanging("ActivityFacilityStatusCode");
                    _ActivityFacilityStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ActivityFacilityStatusCode");
                    OnActivityFacilityStatusCodeChanged();
                }
            }
        }
        private global::System.String _ActivityFacilityStatusCode;
        partial void OnActivityFacilityStatusCodeChanging(global::System.String value);
        partial void OnActivityFacilityStatusCodeChanged();
    
        /// <summary>
        /// Equipment group, the last of the nine and again without a Ct string; EquipmentStatusCode
        /// feeds EquipmentStatusText.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Boolean> Equipment
        {
            get
            {
                return _Equipment;
            }
            set
            {
                if (_Equipment != value)
                {
                    OnEquipmentChanging(value);
                    ReportPropertyChanging("Equipment");
                    _Equipment = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Equipment");
                    OnEquipmentChanged();
                }
            }
        }
        private Nullable<global::System.Boolean> _Equipment;
        partial void OnEquipmentChanging(Nullable<global::System.Boolean> value);
        partial void OnEquipmentChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String EquipmentNote
        {
            get
            {
                return _EquipmentNote;
            }
            set
            {
                if (_EquipmentNote != value)
                {
                    OnEquipmentNoteChanging(value);
                    ReportPropertyChanging("EquipmentNote");
                    _EquipmentNote = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("EquipmentNote");
                    OnEquipmentNoteChanged();
                }
            }
        }
        private global::System.String _EquipmentNote;
        partial void OnEquipmentNoteChanging(global::System.String value);
        partial void OnEquipmentNoteChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Decimal> EquipmentStatus
        {
            get
            {
                return _EquipmentStatus;
            }
            set
            {
                if (_EquipmentStatus != value)
                {
                    OnEquipmentStatusChanging(value);
                    ReportPropertyChanging("EquipmentStatus");
                    _EquipmentStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipmentStatus");
                    OnEquipmentStatusChanged();
                }
            }
        }
        private Nullable<global::System.Decimal> _EquipmentStatus;
        partial void OnEquipmentStatusChanging(Nullable<global::System.Decimal> value);
        partial void OnEquipmentStatusChanged();
    
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String EquipmentStatusCode
        {
            get
            {
                return _EquipmentStatusCode;
            }
            set
            {
                if (_EquipmentStatusCode != value)
                {
                    OnEquipmentStatusCodeChanging(value);
                    ReportPropertyChanging("EquipmentStatusCode");
                    _EquipmentStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("EquipmentStatusCode");
                    OnEquipmentStatusCodeChanged();
                }
            }
        }
        private global::System.String _EquipmentStatusCode;
        partial void OnEquipmentStatusCodeChanging(global::System.String value);
        partial void OnEquipmentStatusCodeChanged();
    
        /// <summary>
        /// Audit name of the creator. The mapping requires it (IsNullable=false), and CreateCutOff
        /// sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    OnCreatedByChanging(value);
                    ReportPropertyChanging("CreatedBy");
                    // With false as the second argument, a change from a non-null name to null
                    // throws a ConstraintException here. That happens after OnCreatedByChanging
                    // and ReportPropertyChanging have already run, and before the field is
                    // written, so the old name stays.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                    OnCreatedByChanged();
                }
            }
        }
        private global::System.String _CreatedBy;
        partial void OnCreatedByChanging(global::System.String value);
        partial void OnCreatedByChanged();
    
        /// <summary>
        /// Non-nullable Int64 creator id, starting at 0. Unlike ModifiedById, it cannot hold null.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CreatedById
        {
            get
            {
                return _CreatedById;
            }
            set
            {
                if (_CreatedById != value)
                {
                    OnCreatedByIdChanging(value);
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                    OnCreatedByIdChanged();
                }
            }
        }
        private global::System.Int64 _CreatedById;
        partial void OnCreatedByIdChanging(global::System.Int64 value);
        partial void OnCreatedByIdChanged();
    
        /// <summary>
        /// Creation time, non-nullable. DateTime equality compares ticks only, so a new value with
        /// the same ticks but a different Kind counts as equal and raises no events.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                if (_DateCreated != value)
                {
                    OnDateCreatedChanging(value);
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                    OnDateCreatedChanged();
                }
            }
        }
        private global::System.DateTime _DateCreated;
        partial void OnDateCreatedChanging(global::System.DateTime value);
        partial void OnDateCreatedChanged();
    
        /// <summary>
        /// Modifier name. It is optional, unlike CreatedBy, so it is stored with
        /// SetValidValue(value, true) and null raises no error.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    OnModifiedByChanging(value);
                    ReportPropertyChanging("ModifiedBy");
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                    OnModifiedByChanged();
                }
            }
        }
        private global::System.String _ModifiedBy;
        partial void OnModifiedByChanging(global::System.String value);
        partial void OnModifiedByChanged();
    
        /// <summary>
        /// Nullable modifier id, paired with ModifiedBy; both may stay null. LastModified, by
        /// contrast, always holds a DateTime, which is DateTime.MinValue if it was never set.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public Nullable<global::System.Int64> ModifiedById
        {
            get
            {
                return _ModifiedById;
            }
            set
            {
                if (_ModifiedById != value)
                {
                    OnModifiedByIdChanging(value);
                    ReportPropertyChanging("ModifiedById");
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                    OnModifiedByIdChanged();
                }
            }
        }
        private Nullable<global::System.Int64> _ModifiedById;
        partial void OnModifiedByIdChanging(Nullable<global::System.Int64> value);
        partial void OnModifiedByIdChanged();
    
        /// <summary>
        /// Non-nullable and set by CreateCutOff. No setter in this class touches it, so a change to
        /// any other property leaves it as it was.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    OnLastModifiedChanging(value);
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                    OnLastModifiedChanged();
                }
            }
        }
        private global::System.DateTime _LastModified;
        partial void OnLastModifiedChanging(global::System.DateTime value);
        partial void OnLastModifiedChanged();
    
        /// <summary>
        /// A plain bool rather than a Nullable&lt;bool&gt; like the group flags, so it has only two
        /// states and cannot be cleared to null.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsActive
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
        private global::System.Boolean _IsActive;
        partial void OnIsActiveChanging(global::System.Boolean value);
        partial void OnIsActiveChanged();
    
        /// <summary>
        /// General nullable note for the whole record, separate from each group's own Note string.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    OnNotesChanging(value);
                    ReportPropertyChanging("Notes");
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                    OnNotesChanged();
                }
            }
        }
        private global::System.String _Notes;
        partial void OnNotesChanging(global::System.String value);
        partial void OnNotesChanged();
    
        /// <summary>
        /// Nullable string, mapped and serialized like the other optional strings; the class
        /// derives nothing from it.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMember()]
        public global::System.String Dummy
        {
            get
            {
                return _Dummy;
            }
            set
            {
                if (_Dummy != value)
                {
                    OnDummyChanging(value);
                    ReportPropertyChanging("Dummy");
                    _Dummy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Dummy");
                    OnDummyChanged();
                }
            }
        }
        private global::System.String _Dummy;
        partial void OnDummyChanging(global::System.String value);
        partial void OnDummyChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Link to the owning Header through the Header_CutOff relationship, role Header. XmlIgnore
        /// and SoapIgnore keep XML and SOAP serialization from following the link, while DataMember
        /// lets DataContractSerializer include it. IsReference=true on the class lets that
        /// serializer write a shared object once and refer to it afterwards.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_CutOff", "Header")]
        public Header Header
        {
            get
            {
                // Reads the Value of the same EntityReference that HeaderReference returns. It is
                // null while no Header is attached or loaded, and the relationship name string
                // must match the mapping in both properties.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "Header").Value;
            }
            // Setting the reference's Value makes Entity Framework update the relationship on both
            // ends it tracks; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "Header").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, hidden from designers by Browsable(false), so
        /// callers can use its Load method and IsLoaded flag. As a DataMember, it travels with a
        /// serialized CutOff.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Header> HeaderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "Header");
            }
            set
            {
                // A non-null reference, such as one built during deserialization, is wired in
                // through InitializeRelatedReference. Null instead clears the current Header by
                // setting the existing reference's Value, so the reference object itself stays in
                // place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_CutOff", "Header").Value = null;
                }
            }
        }

        #endregion

        #region Read only properties

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string GccConsolidationStatusText
        {
            get
            {
                // Lazy cache: the lookup runs only while the field is null, so the first read
                // fixes the text for this instance. Both the code and
                // LanguageProvider.CurrentLanguage are taken at that moment, and a later language
                // switch or code change does not alter the cached text.
                if (gccConsolidationStatusText == null)
                {
                    // Passes the code, possibly null, and the current language to
                    // RegisterLogic.GetResultByCode, then converts the result with
                    // ToStringOrEmpty. Whatever that returns is cached, and only a null result
                    // would make the next read repeat the lookup.
                    gccConsolidationStatusText = RegisterLogic.GetResultByCode(GccConsolidationStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return gccConsolidationStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string GccMemberStatusText
        {
            get
            {
                // Same lazy pattern as GccConsolidationStatusText, cached in gccMemberStatusText.
                // That field is private and no member here resets it.
                if (gccMemberStatusText == null)
                {
                    gccMemberStatusText = RegisterLogic.GetResultByCode(GccMemberStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return gccMemberStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string CruNegativeStatusText
        {
            get
            {
                // Reads CruNegativeStatusCode only; the decimal CruNegativeStatus plays no part in
                // the displayed text.
                if (cruNegativeStatusText == null)
                {
                    cruNegativeStatusText = RegisterLogic.GetResultByCode(CruNegativeStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return cruNegativeStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string TradeFinanceStatusText
        {
            get
            {
                // This property has no setter and no DataMember, so DataContractSerializer sends
                // only TradeFinanceStatusCode. A receiving instance computes the text again on its
                // own first read.
                if (tradeFinanceStatusText == null)
                {
                    tradeFinanceStatusText = RegisterLogic.GetResultByCode(TradeFinanceStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return tradeFinanceStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string ClientStartUpStatusText
        {
            get
            {
                // Each of the nine text properties has its own cache field, so reading
                // ClientStartUpStatusText triggers one lookup for this group and leaves the other
                // eight untouched.
                if (clientStartUpStatusText == null)
                {
                    clientStartUpStatusText = RegisterLogic.GetResultByCode(ClientStartUpStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return clientStartUpStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string FinancingRequestStatusText
        {
            get
            {
                if (financingRequestStatusText == null)
                {
                    financingRequestStatusText = RegisterLogic.GetResultByCode(FinancingRequestStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return financingRequestStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string RegionalFcStatusText
        {
            get
            {
                // If RegionalFcStatusCode is assigned before any read, the first read sees the new
                // code. The cache only freezes the value from the first read onward.
                if (regionalFcStatusText == null)
                {
                    regionalFcStatusText = RegisterLogic.GetResultByCode(RegionalFcStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return regionalFcStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string ActivityFacilityStatusText
        {
            get
            {
                if (activityFacilityStatusText == null)
                {
                    activityFacilityStatusText = RegisterLogic.GetResultByCode(ActivityFacilityStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return activityFacilityStatusText;
            }
        }

        /// <summary>
        /// Return for view  - text name result by result
        /// </summary>
        public string EquipmentStatusText
        {
            get
            {
                // Last of the nine text properties; it reads EquipmentStatusCode, the code of the
                // group that ends the scalar list.
                if (equipmentStatusText == null)
                {
                    equipmentStatusText = RegisterLogic.GetResultByCode(EquipmentStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                // Returns the cached string. After the first call, reads of this property on this
                // instance do no lookup and no language read.
                return equipmentStatusText;
            }
        }

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string gccConsolidationStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string gccMemberStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string cruNegativeStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string tradeFinanceStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string clientStartUpStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string financingRequestStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string regionalFcStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string activityFacilityStatusText;

        /// <summary>
        /// lokalni varijabla za cache
        /// </summary>
        private string equipmentStatusText;
        #endregion

    }
}
