/*
 * Defines the Entity Framework entity for one short-term cash-flow record: nullable date and
 * decimal figures kept in pairs with Management and Ca suffixes, audit columns, a note, and a link
 * to its Header. Every mapped setter runs the same sequence: compare with the stored field, report
 * the change as starting, validate and store the value, then report it as done. The ObjectContext
 * change tracker therefore sees each real edit, and assigning the current value does nothing. Two
 * read-only properties are not mapped; they look up display names for the currency and unit codes
 * through RegisterLogic and cache them on first read.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Web;
using System.Xml.Serialization;
namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="ShortTermCashFlow")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ShortTermCashFlow : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ShortTermCashFlow object.
        /// </summary>
        /// <param name="idShortTermCashFlow">Initial value of the IdShortTermCashFlow property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="createdById">Initial value of the CreatedById property.</param>
        /// <param name="dateCreated">Initial value of the DateCreated property.</param>
        /// <param name="lastModified">Initial value of the LastModified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        public static ShortTermCashFlow CreateShortTermCashFlow(global::System.Int64 idShortTermCashFlow, global::System.String createdBy, global::System.Int64 createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, global::System.Boolean isActive)
        {
            // Sets only the columns mapped as non-nullable, each through its public setter, so the
            // same checks apply as for any later edit. A null createdBy makes the CreatedBy setter
            // throw before the object is returned. Every other member keeps the default of its
            // type: null for the nullable figures and strings.
            ShortTermCashFlow shortTermCashFlow = new ShortTermCashFlow();
            shortTermCashFlow.IdShortTermCashFlow = idShortTermCashFlow;
            shortTermCashFlow.CreatedBy = createdBy;
            shortTermCashFlow.CreatedById = createdById;
            shortTermCashFlow.DateCreated = dateCreated;
            shortTermCashFlow.LastModified = lastModified;
            shortTermCashFlow.IsActive = isActive;
            return shortTermCashFlow;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdShortTermCashFlow
        {
            // The entity key (EntityKeyProperty=true). Give it its final value before the entity
            // is attached, because Object Services reject a key change on an entity they track.
            get
            {
                return _IdShortTermCashFlow;
            }
            set
            {
                // An equal value returns early, so assigning the current id raises no
                // notifications and leaves the entity unmodified.
                if (_IdShortTermCashFlow != value)
                {
                    // Changing is reported before the field is written and Changed after it,
                    // because the change tracker records the original value between the two calls.
                    // Skipping or swapping either call leaves the tracked original and current
                    // values out of step.
                    ReportPropertyChanging("IdShortTermCashFlow");
                    // For a non-nullable value type, SetValidValue returns the value as given; the
                    // call keeps this setter in the same shape as the others.
                    _IdShortTermCashFlow = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdShortTermCashFlow");
                }
            }
        }
        /// <summary>
        /// Starts at 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int64 _IdShortTermCashFlow;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String UnitCode
        {
            get
            {
                return _UnitCode;
            }
            // Accepts any string, including empty, with no format or length check in this class.
            set
            {
                if (_UnitCode != value)
                {
                    ReportPropertyChanging("UnitCode");
                    // The true argument marks the column as nullable, so null is accepted and
                    // stored instead of throwing.
                    _UnitCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("UnitCode");
                }
            }
        }
        /// <summary>
        /// UnitName reads this on its first access. A change made after that is not reflected
        /// there, because nothing clears the cached name.
        /// </summary>
        private global::System.String _UnitCode;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String CurrencyCode
        {
            get
            {
                return _CurrencyCode;
            }
            set
            {
                // Uses string equality, so assigning an equal string held in a different instance
                // counts as no change.
                if (_CurrencyCode != value)
                {
                    ReportPropertyChanging("CurrencyCode");
                    // Nullable handling is the same as for UnitCode; CurrencyName resolves this
                    // code once and keeps the result.
                    _CurrencyCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CurrencyCode");
                }
            }
        }
        private global::System.String _CurrencyCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateManagement
        {
            // The attribute leaves IsNullable at its default, so the column accepts null and the
            // property is a Nullable<DateTime>.
            get
            {
                return _DateManagement;
            }
            set
            {
                // The lifted != on Nullable<DateTime> treats null against a value as different and
                // two nulls as equal. Clearing an already empty date therefore raises nothing,
                // while setting any date on a null field is reported.
                if (_DateManagement != value)
                {
                    ReportPropertyChanging("DateManagement");
                    // SetValidValue on a Nullable<DateTime> passes a value or null through
                    // unchanged.
                    _DateManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateManagement");
                }
            }
        }
        /// <summary>
        /// Null until a date is assigned; CreateShortTermCashFlow never sets it.
        /// </summary>
        private Nullable<global::System.DateTime> _DateManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DateCa
        {
            // Pairs with DateManagement. Each member of a pair is set, compared and stored on its
            // own, and no code in this class relates one to the other.
            get
            {
                return _DateCa;
            }
            set
            {
                // Follows the same lifted comparison as DateManagement: null to null is skipped,
                // null to a date is reported.
                if (_DateCa != value)
                {
                    ReportPropertyChanging("DateCa");
                    _DateCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCa");
                }
            }
        }
        /// <summary>
        /// Null on any entity built by the factory.
        /// </summary>
        private Nullable<global::System.DateTime> _DateCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> SalesManagement
        {
            // First of the decimal pairs. Every decimal figure below repeats this exact setter
            // shape, so a change to the pattern has to be made in each property.
            get
            {
                return _SalesManagement;
            }
            set
            {
                // Decimal equality compares numeric value, not scale. With 1.0m stored, assigning
                // 1.00m counts as no change, so the new scale is neither stored nor reported.
                if (_SalesManagement != value)
                {
                    ReportPropertyChanging("SalesManagement");
                    // SetValidValue on a Nullable<decimal> returns the value or null unchanged; no
                    // rounding or range check happens here.
                    _SalesManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SalesManagement");
                }
            }
        }
        /// <summary>
        /// Null means not entered, which is distinct from 0.
        /// </summary>
        private Nullable<global::System.Decimal> _SalesManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> SalesCa
        {
            // Ca counterpart of SalesManagement, with identical comparison and storage.
            get
            {
                return _SalesCa;
            }
            set
            {
                // A stored null against a new null is equal, so clearing an empty figure raises no
                // notification.
                if (_SalesCa != value)
                {
                    ReportPropertyChanging("SalesCa");
                    _SalesCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SalesCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned; nothing in this class derives it from SalesManagement or from any
        /// other figure.
        /// </summary>
        private Nullable<global::System.Decimal> _SalesCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> EbitdaManagement
        {
            get
            {
                return _EbitdaManagement;
            }
            set
            {
                // Null and 0 are different values here: with null stored, assigning 0 passes this
                // check and is reported as a change.
                if (_EbitdaManagement != value)
                {
                    ReportPropertyChanging("EbitdaManagement");
                    _EbitdaManagement = StructuralObject.SetValidValue(value);
                    // The string passed to both Report calls must equal the property name, because
                    // the change tracker looks the member up in the entity metadata by that name.
                    ReportPropertyChanged("EbitdaManagement");
                }
            }
        }
        /// <summary>
        /// No sign or range constraint is enforced here, so any decimal or null is stored.
        /// </summary>
        private Nullable<global::System.Decimal> _EbitdaManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> EbitdaCa
        {
            get
            {
                return _EbitdaCa;
            }
            set
            {
                // Same guard as EbitdaManagement; null against a value is reported, null against
                // null is skipped.
                if (_EbitdaCa != value)
                {
                    ReportPropertyChanging("EbitdaCa");
                    // Keep the literal name in step with the property if it is ever renamed, since
                    // nothing checks it at compile time.
                    _EbitdaCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EbitdaCa");
                }
            }
        }
        /// <summary>
        /// Null on new entities from the factory.
        /// </summary>
        private Nullable<global::System.Decimal> _EbitdaCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> InterestCostsManagement
        {
            get
            {
                return _InterestCostsManagement;
            }
            set
            {
                // Compares the nullable decimals by value, so 5m and 5.000m are treated as the
                // same and skipped.
                if (_InterestCostsManagement != value)
                {
                    ReportPropertyChanging("InterestCostsManagement");
                    _InterestCostsManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InterestCostsManagement");
                }
            }
        }
        /// <summary>
        /// Stored as entered; this class does no arithmetic on any of the cash-flow figures.
        /// </summary>
        private Nullable<global::System.Decimal> _InterestCostsManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> InterestCostsCa
        {
            get
            {
                return _InterestCostsCa;
            }
            set
            {
                // Identical handling to InterestCostsManagement; the two members of the pair never
                // read each other.
                if (_InterestCostsCa != value)
                {
                    ReportPropertyChanging("InterestCostsCa");
                    _InterestCostsCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InterestCostsCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _InterestCostsCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> LongTermLoansManagement
        {
            get
            {
                return _LongTermLoansManagement;
            }
            set
            {
                // Only a different value, or a switch between null and a value, reaches the
                // notifications.
                if (_LongTermLoansManagement != value)
                {
                    ReportPropertyChanging("LongTermLoansManagement");
                    _LongTermLoansManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LongTermLoansManagement");
                }
            }
        }
        /// <summary>
        /// Holds whatever decimal the caller assigns, negative values included.
        /// </summary>
        private Nullable<global::System.Decimal> _LongTermLoansManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> LongTermLoansCa
        {
            get
            {
                return _LongTermLoansCa;
            }
            set
            {
                // Same pattern as LongTermLoansManagement, with its own field and its own
                // notification name.
                if (_LongTermLoansCa != value)
                {
                    ReportPropertyChanging("LongTermLoansCa");
                    _LongTermLoansCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LongTermLoansCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned; nothing in this class derives it.
        /// </summary>
        private Nullable<global::System.Decimal> _LongTermLoansCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> IncomeTaxManagement
        {
            get
            {
                return _IncomeTaxManagement;
            }
            set
            {
                // An unchanged value returns early, so it leaves the entity's tracked state as it
                // was.
                if (_IncomeTaxManagement != value)
                {
                    ReportPropertyChanging("IncomeTaxManagement");
                    _IncomeTaxManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IncomeTaxManagement");
                }
            }
        }
        /// <summary>
        /// Null means the figure was not entered.
        /// </summary>
        private Nullable<global::System.Decimal> _IncomeTaxManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> IncomeTaxCa
        {
            get
            {
                return _IncomeTaxCa;
            }
            set
            {
                // Paired with IncomeTaxManagement, with identical comparison and storage.
                if (_IncomeTaxCa != value)
                {
                    ReportPropertyChanging("IncomeTaxCa");
                    _IncomeTaxCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IncomeTaxCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _IncomeTaxCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapitalIncreaseManagement
        {
            get
            {
                return _CapitalIncreaseManagement;
            }
            set
            {
                // Like the other decimal figures, a null to value switch counts as a change here.
                if (_CapitalIncreaseManagement != value)
                {
                    ReportPropertyChanging("CapitalIncreaseManagement");
                    _CapitalIncreaseManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapitalIncreaseManagement");
                }
            }
        }
        /// <summary>
        /// Holds any decimal or null, with no bounds applied.
        /// </summary>
        private Nullable<global::System.Decimal> _CapitalIncreaseManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapitalIncreaseCa
        {
            get
            {
                return _CapitalIncreaseCa;
            }
            set
            {
                // Same setter shape as CapitalIncreaseManagement.
                if (_CapitalIncreaseCa != value)
                {
                    ReportPropertyChanging("CapitalIncreaseCa");
                    _CapitalIncreaseCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapitalIncreaseCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _CapitalIncreaseCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapexManagement
        {
            get
            {
                return _CapexManagement;
            }
            set
            {
                // Equal numeric values are skipped whatever their scale.
                if (_CapexManagement != value)
                {
                    ReportPropertyChanging("CapexManagement");
                    _CapexManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapexManagement");
                }
            }
        }
        /// <summary>
        /// Null means the figure was not entered.
        /// </summary>
        private Nullable<global::System.Decimal> _CapexManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapexCa
        {
            get
            {
                return _CapexCa;
            }
            set
            {
                // Same sequence as CapexManagement: compare, report changing, store, report
                // changed.
                if (_CapexCa != value)
                {
                    ReportPropertyChanging("CapexCa");
                    _CapexCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapexCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _CapexCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> LoansIncreaseManagement
        {
            get
            {
                return _LoansIncreaseManagement;
            }
            set
            {
                // Only a real change reaches the notifications and marks the entity as modified.
                if (_LoansIncreaseManagement != value)
                {
                    ReportPropertyChanging("LoansIncreaseManagement");
                    _LoansIncreaseManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LoansIncreaseManagement");
                }
            }
        }
        /// <summary>
        /// Holds any decimal or null.
        /// </summary>
        private Nullable<global::System.Decimal> _LoansIncreaseManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> LoansIncreaseCa
        {
            get
            {
                return _LoansIncreaseCa;
            }
            set
            {
                // Same handling as LoansIncreaseManagement.
                if (_LoansIncreaseCa != value)
                {
                    ReportPropertyChanging("LoansIncreaseCa");
                    _LoansIncreaseCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LoansIncreaseCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _LoansIncreaseCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapitalDecreaseManagement
        {
            get
            {
                return _CapitalDecreaseManagement;
            }
            set
            {
                // Same comparison rules as the other figures: numeric equality, with null distinct
                // from 0.
                if (_CapitalDecreaseManagement != value)
                {
                    ReportPropertyChanging("CapitalDecreaseManagement");
                    _CapitalDecreaseManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapitalDecreaseManagement");
                }
            }
        }
        /// <summary>
        /// Stored as given; no check relates it to CapitalIncreaseManagement.
        /// </summary>
        private Nullable<global::System.Decimal> _CapitalDecreaseManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> CapitalDecreaseCa
        {
            get
            {
                return _CapitalDecreaseCa;
            }
            set
            {
                // Same setter shape as CapitalDecreaseManagement.
                if (_CapitalDecreaseCa != value)
                {
                    ReportPropertyChanging("CapitalDecreaseCa");
                    _CapitalDecreaseCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CapitalDecreaseCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _CapitalDecreaseCa;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> DividendsPaidManagement
        {
            get
            {
                return _DividendsPaidManagement;
            }
            set
            {
                // The last decimal pair; its setter works like every figure above.
                if (_DividendsPaidManagement != value)
                {
                    ReportPropertyChanging("DividendsPaidManagement");
                    _DividendsPaidManagement = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DividendsPaidManagement");
                }
            }
        }
        /// <summary>
        /// Null means the figure was not entered.
        /// </summary>
        private Nullable<global::System.Decimal> _DividendsPaidManagement;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> DividendsPaidCa
        {
            get
            {
                return _DividendsPaidCa;
            }
            set
            {
                // Same handling as DividendsPaidManagement.
                if (_DividendsPaidCa != value)
                {
                    ReportPropertyChanging("DividendsPaidCa");
                    _DividendsPaidCa = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DividendsPaidCa");
                }
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private Nullable<global::System.Decimal> _DividendsPaidCa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            // Mapped with IsNullable=false, and the factory requires it.
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    ReportPropertyChanging("CreatedBy");
                    // false marks the column as non-nullable, so null throws a ConstraintException
                    // and the field keeps its old value. An empty string is accepted; only null is
                    // rejected.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                }
            }
        }
        private global::System.String _CreatedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 CreatedById
        {
            // A plain long with no nullable wrapper, so 0 is a valid value to the setter and is
            // also its default.
            get
            {
                return _CreatedById;
            }
            set
            {
                if (_CreatedById != value)
                {
                    ReportPropertyChanging("CreatedById");
                    _CreatedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreatedById");
                }
            }
        }
        private global::System.Int64 _CreatedById;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateCreated
        {
            // Non-nullable. If it is never assigned, it stays at default(DateTime), which is
            // DateTime.MinValue.
            get
            {
                return _DateCreated;
            }
            set
            {
                if (_DateCreated != value)
                {
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                }
            }
        }
        private global::System.DateTime _DateCreated;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ModifiedBy
        {
            // Unlike CreatedBy, this string is nullable, so a record that has never been edited
            // can leave it null.
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    ReportPropertyChanging("ModifiedBy");
                    // The true argument allows null here, in contrast to the false used by
                    // CreatedBy.
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                }
            }
        }
        private global::System.String _ModifiedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ModifiedById
        {
            // A Nullable<long>, unlike CreatedById, so it can be null together with ModifiedBy.
            get
            {
                return _ModifiedById;
            }
            set
            {
                if (_ModifiedById != value)
                {
                    ReportPropertyChanging("ModifiedById");
                    _ModifiedById = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ModifiedById");
                }
            }
        }
        private Nullable<global::System.Int64> _ModifiedById;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastModified
        {
            // Non-nullable and set by the factory. No setter in this class updates it when other
            // properties change, so callers must assign it themselves.
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }
        /// <summary>
        /// Stays at DateTime.MinValue if neither the factory nor a caller sets it.
        /// </summary>
        private global::System.DateTime _LastModified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            // Defaults to false unless the factory or a caller sets it. This class only stores the
            // flag and never reads it.
            get
            {
                return _IsActive;
            }
            set
            {
                // Assigning the same flag value is skipped like any other unchanged property.
                if (_IsActive != value)
                {
                    ReportPropertyChanging("IsActive");
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        private global::System.Boolean _IsActive;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Notes
        {
            // Free-text note with no length or content check in this class.
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    ReportPropertyChanging("Notes");
                    // Nullable, so null clears the note.
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                }
            }
        }
        private global::System.String _Notes;

    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_ShortTermCashFlow", "Header")]
        public Header Header
        {
            // XmlIgnore and SoapIgnore keep Header out of XML and SOAP serialization, while
            // DataMember includes it for data-contract serialization. There, IsReference=true on
            // the class lets the serializer handle the cycle between related entities.
            get
            {
                // Reads through the relationship manager using the relationship and role names
                // from the attribute. The result is null when no Header is related or it has not
                // been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "Header").Value;
            }
            // Assigning sets the single related Header, and assigning null removes the
            // relationship; the names must match those used by the getter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "Header").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Header> HeaderReference
        {
            // Exposes the EntityReference itself, for loading the Header or reading its key
            // without materializing it. It is hidden from designers by Browsable(false).
            get
            {
                // Uses the same relationship and role names as Header, so both properties work on
                // one reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "Header");
            }
            set
            {
                // A non-null reference is handed to InitializeRelatedReference as a whole, for
                // example when a data-contract deserializer rebuilds the graph. Null does not
                // replace the reference; it clears its Value, which drops the related Header.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_ShortTermCashFlow", "Header").Value = null;
                }
            }
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        /// Cache for CurrencyName. Null means the lookup has not run yet.
        /// </summary>
        private string currencyName;

        public string CurrencyName
        {
            // Neither mapped nor marked DataMember, so Entity Framework and the data-contract
            // serializer ignore it; the value lives only in memory on this instance.
            get
            {
                // Only a null field triggers the lookup. Once any string, even an empty one, is
                // stored, later reads reuse it.
                if (currencyName == null)
                {
                    // Uses the CurrencyCode and LanguageProvider.CurrentLanguage in effect at the
                    // first read. A later change to either does not refresh the name, because
                    // nothing in this class clears the field.
                    currencyName = RegisterLogic.GetCurrencyByCode(this.CurrencyCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return currencyName;
            }
        }

        /// <summary>
        /// Cache for UnitName, following the same null-means-unresolved rule as currencyName.
        /// </summary>
        private string unitName;

        public string UnitName
        {
            get
            {
                // The lookup runs on the first read only; any non-null result, an empty string
                // included, is kept.
                if (unitName == null)
                {
                    // Resolves UnitCode in the current language, and afterwards reflects the code
                    // and language as they were at that first read.
                    unitName = RegisterLogic.GetUnitByCode(this.UnitCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();
                }
                return unitName;
            }
        }

        #endregion
    }

    #endregion
    
}
