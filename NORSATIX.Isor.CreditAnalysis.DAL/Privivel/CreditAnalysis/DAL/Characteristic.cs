/*
 * Defines the Characteristic entity of an Entity Framework object model. It is a tracked row of
 * credit-analysis figures, most of them stored as a value, a numeric status and a string status
 * code, plus audit columns and a link to one Header. Every mapped setter ignores an unchanged
 * value; otherwise it wraps the assignment in ReportPropertyChanging and ReportPropertyChanged,
 * which is how the owning ObjectContext learns which columns to write on save. The Header link
 * lives in the entity's RelationshipManager under the relationship Header_Characteristic, not in a
 * field. The unmapped StatusText properties turn each status code into display text through
 * RegisterLogic and LanguageProvider on first read and then cache it.
 */
namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Binds the class to the conceptual entity type Characteristic in the named model namespace;
    /// EF resolves the type through these attribute values. IsReference=true on the data contract
    /// makes the serializer write references rather than copies, so a Characteristic and its Header
    /// can point at each other without endless recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.CreditAnalysis.DAL", Name="Characteristic")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Characteristic : EntityObject
    {
        /// <summary>
        /// Builds a detached entity holding only the members the model marks as non-nullable, so a
        /// new row can be added without missing a required column; every other property keeps its
        /// default, which is null for the nullable ones. Values pass through the property setters,
        /// so a null createdBy is rejected here as it would be anywhere else. The result is saved
        /// only after a caller adds it to a context.
        /// </summary>
        public static Characteristic CreateCharacteristic(long idCharacteristic, string createdBy, long createdById, global::System.DateTime dateCreated, global::System.DateTime lastModified, bool isActive)
        {
            Characteristic characteristic = new Characteristic();
            // When idCharacteristic is 0, the setter sees no change from the field's default and
            // skips the assignment, which leaves the same value anyway.
            characteristic.IdCharacteristic = idCharacteristic;
            characteristic.CreatedBy = createdBy;
            characteristic.CreatedById = createdById;
            // DateCreated and LastModified are plain DateTime values; unless they are set here or
            // assigned explicitly they stay at DateTime.MinValue.
            characteristic.DateCreated = dateCreated;
            characteristic.LastModified = lastModified;
            characteristic.IsActive = isActive;
            return characteristic;
        }

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the row and not nullable. Because the change tracker identifies a tracked
        /// entity by its key, changing this value on an entity already attached with that key is
        /// refused by EF rather than being saved as an update.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public long IdCharacteristic
        {
            get
            {
                return _IdCharacteristic;
            }
            set
            {
                // Skipping equal values keeps the tracker from marking the column modified when
                // the same value is assigned again, so no needless update is sent for it.
                if (_IdCharacteristic != value)
                {
                    // The Changing report must come before the field is written, so the tracker
                    // can record the original value; the Changed report afterwards marks the
                    // property modified. Every mapped setter below keeps this three-step order.
                    ReportPropertyChanging("IdCharacteristic");
                    // For value types SetValidValue returns its argument unchanged; only the
                    // string overloads check anything.
                    _IdCharacteristic = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdCharacteristic");
                }
            }
        }
        private long _IdCharacteristic;
    
        /// <summary>
        /// First of the value, Status and StatusCode groups. A decimal that is null means no value
        /// was recorded, and it is stored as a database null.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LimitGcc
        {
            get
            {
                return _LimitGcc;
            }
            set
            {
                // The comparison is lifted over nullable decimals. Assigning null when the field
                // is already null compares false and raises nothing, while assigning 0m to a null
                // field compares true and raises both reports, because null and 0 are distinct
                // values here.
                if (_LimitGcc != value)
                {
                    ReportPropertyChanging("LimitGcc");
                    _LimitGcc = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LimitGcc");
                }
            }
        }
        private Nullable<decimal> _LimitGcc;
    
        /// <summary>
        /// Numeric status for LimitGcc. Its string code, LimitGccStatusCode, is declared further
        /// down next to Notes; declaration order does not affect the mapping.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LimitGccStatus
        {
            get
            {
                return _LimitGccStatus;
            }
            set
            {
                if (_LimitGccStatus != value)
                {
                    ReportPropertyChanging("LimitGccStatus");
                    _LimitGccStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LimitGccStatus");
                }
            }
        }
        private Nullable<decimal> _LimitGccStatus;
    
        /// <summary>
        /// Client limit value, with its own numeric status and string code in the next two
        /// properties, independent of the LimitGcc group.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LimitClient
        {
            get
            {
                return _LimitClient;
            }
            set
            {
                if (_LimitClient != value)
                {
                    ReportPropertyChanging("LimitClient");
                    _LimitClient = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LimitClient");
                }
            }
        }
        private Nullable<decimal> _LimitClient;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LimitClientStatus
        {
            get
            {
                return _LimitClientStatus;
            }
            set
            {
                if (_LimitClientStatus != value)
                {
                    ReportPropertyChanging("LimitClientStatus");
                    _LimitClientStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LimitClientStatus");
                }
            }
        }
        private Nullable<decimal> _LimitClientStatus;
    
        /// <summary>
        /// Status code string that LimitClientStatusText later passes to RegisterLogic for display
        /// text.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LimitClientStatusCode
        {
            get
            {
                return _LimitClientStatusCode;
            }
            set
            {
                if (_LimitClientStatusCode != value)
                {
                    ReportPropertyChanging("LimitClientStatusCode");
                    // The second argument true tells SetValidValue that null is allowed, so
                    // clearing the code stores null without an exception. Every optional string
                    // property in this class uses the same call.
                    _LimitClientStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("LimitClientStatusCode");
                }
            }
        }
        private string _LimitClientStatusCode;
    
        /// <summary>
        /// Pregrading has only a status and a code at this point; the Pregrading text itself is a
        /// separate string property near the end of the region.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> PregradingStatus
        {
            get
            {
                return _PregradingStatus;
            }
            set
            {
                if (_PregradingStatus != value)
                {
                    ReportPropertyChanging("PregradingStatus");
                    _PregradingStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PregradingStatus");
                }
            }
        }
        private Nullable<decimal> _PregradingStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PregradingStatusCode
        {
            get
            {
                return _PregradingStatusCode;
            }
            set
            {
                if (_PregradingStatusCode != value)
                {
                    ReportPropertyChanging("PregradingStatusCode");
                    _PregradingStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PregradingStatusCode");
                }
            }
        }
        private string _PregradingStatusCode;
    
        /// <summary>
        /// Numeric rating status; the Rating and RatingModel strings are kept in their own
        /// properties near the end of the region.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> RatingStatus
        {
            get
            {
                return _RatingStatus;
            }
            set
            {
                if (_RatingStatus != value)
                {
                    ReportPropertyChanging("RatingStatus");
                    _RatingStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RatingStatus");
                }
            }
        }
        private Nullable<decimal> _RatingStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string RatingStatusCode
        {
            get
            {
                return _RatingStatusCode;
            }
            set
            {
                if (_RatingStatusCode != value)
                {
                    ReportPropertyChanging("RatingStatusCode");
                    _RatingStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RatingStatusCode");
                }
            }
        }
        private string _RatingStatusCode;
    
        /// <summary>
        /// Business history value, followed by its numeric status and its status code, in the same
        /// shape as the other groups.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> BusinessHistory
        {
            get
            {
                return _BusinessHistory;
            }
            set
            {
                if (_BusinessHistory != value)
                {
                    ReportPropertyChanging("BusinessHistory");
                    _BusinessHistory = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BusinessHistory");
                }
            }
        }
        private Nullable<decimal> _BusinessHistory;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> BusinessHistoryStatus
        {
            get
            {
                return _BusinessHistoryStatus;
            }
            set
            {
                if (_BusinessHistoryStatus != value)
                {
                    ReportPropertyChanging("BusinessHistoryStatus");
                    _BusinessHistoryStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BusinessHistoryStatus");
                }
            }
        }
        private Nullable<decimal> _BusinessHistoryStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string BusinessHistoryStatusCode
        {
            get
            {
                return _BusinessHistoryStatusCode;
            }
            set
            {
                if (_BusinessHistoryStatusCode != value)
                {
                    ReportPropertyChanging("BusinessHistoryStatusCode");
                    _BusinessHistoryStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("BusinessHistoryStatusCode");
                }
            }
        }
        private string _BusinessHistoryStatusCode;
        
        /// <summary>
        /// The report date is held as a string, not a DateTime. Nothing in this class parses it or
        /// checks its format, so any text, including null, is accepted and stored as it is.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string FinancialReportDate
        {
            get
            {
                return _FinancialReportDate;
            }
            set
            {
                if (_FinancialReportDate != value)
                {
                    ReportPropertyChanging("FinancialReportDate");
                    _FinancialReportDate = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialReportDate");
                }
            }
        }
        private string _FinancialReportDate;
    
        /// <summary>
        /// A further report date string with the same rules as FinancialReportDate; each of the
        /// three date strings is set and tracked separately.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string FinancialReportDateY
        {
            get
            {
                return _FinancialReportDateY;
            }
            set
            {
                if (_FinancialReportDateY != value)
                {
                    ReportPropertyChanging("FinancialReportDateY");
                    _FinancialReportDateY = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialReportDateY");
                }
            }
        }
        private string _FinancialReportDateY;
    
        /// <summary>
        /// Another date string that shares the Y1 suffix with LiquidityY1. Nothing here links the
        /// two, so keeping them consistent is up to the code that fills them.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string FinancialReportDateY1
        {
            get
            {
                return _FinancialReportDateY1;
            }
            set
            {
                if (_FinancialReportDateY1 != value)
                {
                    ReportPropertyChanging("FinancialReportDateY1");
                    _FinancialReportDateY1 = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("FinancialReportDateY1");
                }
            }
        }
        private string _FinancialReportDateY1;

        /// <summary>
        /// Value of the PlsOver30Y group; the Actual group after it has its own value, status and
        /// code, and none of them is derived from this one.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> PlsOver30Y
        {
            get
            {
                return _PlsOver30Y;
            }
            set
            {
                if (_PlsOver30Y != value)
                {
                    ReportPropertyChanging("PlsOver30Y");
                    _PlsOver30Y = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlsOver30Y");
                }
            }
        }
        private Nullable<decimal> _PlsOver30Y;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> PlsOver30YStatus
        {
            get
            {
                return _PlsOver30YStatus;
            }
            set
            {
                if (_PlsOver30YStatus != value)
                {
                    ReportPropertyChanging("PlsOver30YStatus");
                    _PlsOver30YStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlsOver30YStatus");
                }
            }
        }
        private Nullable<decimal> _PlsOver30YStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PlsOver30YStatusCode
        {
            get
            {
                return _PlsOver30YStatusCode;
            }
            set
            {
                if (_PlsOver30YStatusCode != value)
                {
                    ReportPropertyChanging("PlsOver30YStatusCode");
                    _PlsOver30YStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PlsOver30YStatusCode");
                }
            }
        }
        private string _PlsOver30YStatusCode;
    
        /// <summary>
        /// Value of the PlsOver30Actual group, stored independently of PlsOver30Y even though the
        /// names overlap.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> PlsOver30Actual
        {
            get
            {
                return _PlsOver30Actual;
            }
            set
            {
                if (_PlsOver30Actual != value)
                {
                    ReportPropertyChanging("PlsOver30Actual");
                    _PlsOver30Actual = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlsOver30Actual");
                }
            }
        }
        private Nullable<decimal> _PlsOver30Actual;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> PlsOver30ActualStatus
        {
            get
            {
                return _PlsOver30ActualStatus;
            }
            set
            {
                if (_PlsOver30ActualStatus != value)
                {
                    ReportPropertyChanging("PlsOver30ActualStatus");
                    _PlsOver30ActualStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PlsOver30ActualStatus");
                }
            }
        }
        private Nullable<decimal> _PlsOver30ActualStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PlsOver30ActualStatusCode
        {
            get
            {
                return _PlsOver30ActualStatusCode;
            }
            set
            {
                if (_PlsOver30ActualStatusCode != value)
                {
                    ReportPropertyChanging("PlsOver30ActualStatusCode");
                    _PlsOver30ActualStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("PlsOver30ActualStatusCode");
                }
            }
        }
        private string _PlsOver30ActualStatusCode;
    
        /// <summary>
        /// Indebtedness value, with its numeric status and status code as the next two properties.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> Indebtedness
        {
            get
            {
                return _Indebtedness;
            }
            set
            {
                if (_Indebtedness != value)
                {
                    ReportPropertyChanging("Indebtedness");
                    _Indebtedness = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Indebtedness");
                }
            }
        }
        private Nullable<decimal> _Indebtedness;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> IndebtednessStatus
        {
            get
            {
                return _IndebtednessStatus;
            }
            set
            {
                if (_IndebtednessStatus != value)
                {
                    ReportPropertyChanging("IndebtednessStatus");
                    _IndebtednessStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IndebtednessStatus");
                }
            }
        }
        private Nullable<decimal> _IndebtednessStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string IndebtednessStatusCode
        {
            get
            {
                return _IndebtednessStatusCode;
            }
            set
            {
                if (_IndebtednessStatusCode != value)
                {
                    ReportPropertyChanging("IndebtednessStatusCode");
                    _IndebtednessStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("IndebtednessStatusCode");
                }
            }
        }
        private string _IndebtednessStatusCode;
    
        /// <summary>
        /// LiquidityY and LiquidityY1 each carry their own value, status and code, so the two can
        /// differ freely and have separate display-text caches.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LiquidityY
        {
            get
            {
                return _LiquidityY;
            }
            set
            {
                if (_LiquidityY != value)
                {
                    ReportPropertyChanging("LiquidityY");
                    _LiquidityY = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LiquidityY");
                }
            }
        }
        private Nullable<decimal> _LiquidityY;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LiquidityYStatus
        {
            get
            {
                return _LiquidityYStatus;
            }
            set
            {
                if (_LiquidityYStatus != value)
                {
                    ReportPropertyChanging("LiquidityYStatus");
                    _LiquidityYStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LiquidityYStatus");
                }
            }
        }
        private Nullable<decimal> _LiquidityYStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LiquidityYStatusCode
        {
            get
            {
                return _LiquidityYStatusCode;
            }
            set
            {
                if (_LiquidityYStatusCode != value)
                {
                    ReportPropertyChanging("LiquidityYStatusCode");
                    _LiquidityYStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("LiquidityYStatusCode");
                }
            }
        }
        private string _LiquidityYStatusCode;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LiquidityY1
        {
            get
            {
                return _LiquidityY1;
            }
            set
            {
                if (_LiquidityY1 != value)
                {
                    ReportPropertyChanging("LiquidityY1");
                    _LiquidityY1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LiquidityY1");
                }
            }
        }
        private Nullable<decimal> _LiquidityY1;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LiquidityY1Status
        {
            get
            {
                return _LiquidityY1Status;
            }
            set
            {
                if (_LiquidityY1Status != value)
                {
                    ReportPropertyChanging("LiquidityY1Status");
                    _LiquidityY1Status = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LiquidityY1Status");
                }
            }
        }
        private Nullable<decimal> _LiquidityY1Status;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LiquidityY1StatusCode
        {
            get
            {
                return _LiquidityY1StatusCode;
            }
            set
            {
                if (_LiquidityY1StatusCode != value)
                {
                    ReportPropertyChanging("LiquidityY1StatusCode");
                    _LiquidityY1StatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("LiquidityY1StatusCode");
                }
            }
        }
        private string _LiquidityY1StatusCode;
    
        /// <summary>
        /// Loan maturity value, with status and code following.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LoanMaturity
        {
            get
            {
                return _LoanMaturity;
            }
            set
            {
                if (_LoanMaturity != value)
                {
                    ReportPropertyChanging("LoanMaturity");
                    _LoanMaturity = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LoanMaturity");
                }
            }
        }
        private Nullable<decimal> _LoanMaturity;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> LoanMaturityStatus
        {
            get
            {
                return _LoanMaturityStatus;
            }
            set
            {
                if (_LoanMaturityStatus != value)
                {
                    ReportPropertyChanging("LoanMaturityStatus");
                    _LoanMaturityStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LoanMaturityStatus");
                }
            }
        }
        private Nullable<decimal> _LoanMaturityStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LoanMaturityStatusCode
        {
            get
            {
                return _LoanMaturityStatusCode;
            }
            set
            {
                if (_LoanMaturityStatusCode != value)
                {
                    ReportPropertyChanging("LoanMaturityStatusCode");
                    _LoanMaturityStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("LoanMaturityStatusCode");
                }
            }
        }
        private string _LoanMaturityStatusCode;
    
        /// <summary>
        /// Collateral value in the CollateralWcv group, the last value, status and code group in
        /// the class.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> CollateralWcv
        {
            get
            {
                return _CollateralWcv;
            }
            set
            {
                if (_CollateralWcv != value)
                {
                    ReportPropertyChanging("CollateralWcv");
                    _CollateralWcv = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CollateralWcv");
                }
            }
        }
        private Nullable<decimal> _CollateralWcv;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> CollateralWcvStatus
        {
            get
            {
                return _CollateralWcvStatus;
            }
            set
            {
                if (_CollateralWcvStatus != value)
                {
                    ReportPropertyChanging("CollateralWcvStatus");
                    _CollateralWcvStatus = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CollateralWcvStatus");
                }
            }
        }
        private Nullable<decimal> _CollateralWcvStatus;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string CollateralWcvStatusCode
        {
            get
            {
                return _CollateralWcvStatusCode;
            }
            set
            {
                if (_CollateralWcvStatusCode != value)
                {
                    ReportPropertyChanging("CollateralWcvStatusCode");
                    _CollateralWcvStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("CollateralWcvStatusCode");
                }
            }
        }
        private string _CollateralWcvStatusCode;
    
        /// <summary>
        /// Required audit column. The model marks it non-nullable and the factory always sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                if (_CreatedBy != value)
                {
                    ReportPropertyChanging("CreatedBy");
                    // With false, SetValidValue throws a ConstraintException for null. The
                    // Changing report has already been raised at that point, but the field stays
                    // as it was and the Changed report is skipped. On a new Characteristic built
                    // with the constructor, assigning null passes the guard as null against null,
                    // so no exception is thrown and the field stays null.
                    _CreatedBy = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CreatedBy");
                }
            }
        }
        private string _CreatedBy;
    
        /// <summary>
        /// Numeric identifier paired with CreatedBy, required like it; a value type, so it holds 0
        /// until it is set.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public long CreatedById
        {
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
        private long _CreatedById;
    
        /// <summary>
        /// Required creation timestamp, set through the factory or by assignment; no code here
        /// fills it automatically.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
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
                    ReportPropertyChanging("DateCreated");
                    _DateCreated = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DateCreated");
                }
            }
        }
        private global::System.DateTime _DateCreated;
    
        /// <summary>
        /// ModifiedBy and ModifiedById are both optional, so a row that was never modified can
        /// carry null in each; nothing here sets them together.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    ReportPropertyChanging("ModifiedBy");
                    _ModifiedBy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ModifiedBy");
                }
            }
        }
        private string _ModifiedBy;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<long> ModifiedById
        {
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
        private Nullable<long> _ModifiedById;
    
        /// <summary>
        /// Required, but not kept up to date by this class: changing any other property leaves
        /// LastModified as it was, so callers must set it themselves.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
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
                    ReportPropertyChanging("LastModified");
                    _LastModified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LastModified");
                }
            }
        }
        private global::System.DateTime _LastModified;
    
        /// <summary>
        /// Required flag. This class only stores it; any filtering by active state happens in the
        /// queries that use the entity.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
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
    
        /// <summary>
        /// Optional free text, stored as given, with null allowed.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                if (_Notes != value)
                {
                    ReportPropertyChanging("Notes");
                    _Notes = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Notes");
                }
            }
        }
        private string _Notes;
    
        /// <summary>
        /// Status code behind LimitGccStatusText. Its numeric status, LimitGccStatus, sits near the
        /// top of the region.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LimitGccStatusCode
        {
            get
            {
                return _LimitGccStatusCode;
            }
            set
            {
                if (_LimitGccStatusCode != value)
                {
                    ReportPropertyChanging("LimitGccStatusCode");
                    _LimitGccStatusCode = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("LimitGccStatusCode");
                }
            }
        }
        private string _LimitGccStatusCode;
    
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Dummy
        {
            get
            {
                return _Dummy;
            }
            set
            {
                if (_Dummy != value)
                {
                    ReportPropertyChanging("Dummy");
                    _Dummy = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Dummy");
                }
            }
        }
        private string _Dummy;
    
        /// <summary>
        /// String pregrading value, distinct from the numeric PregradingStatus and from
        /// PregradingStatusCode.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Pregrading
        {
            get
            {
                return _Pregrading;
            }
            set
            {
                if (_Pregrading != value)
                {
                    ReportPropertyChanging("Pregrading");
                    _Pregrading = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Pregrading");
                }
            }
        }
        private string _Pregrading;
    
        /// <summary>
        /// Optional model name stored beside the Rating string; the two are independent columns.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string RatingModel
        {
            get
            {
                return _RatingModel;
            }
            set
            {
                if (_RatingModel != value)
                {
                    ReportPropertyChanging("RatingModel");
                    _RatingModel = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RatingModel");
                }
            }
        }
        private string _RatingModel;
    
        /// <summary>
        /// Rating as a string. RatingStatus and RatingStatusCode hold its status separately.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Rating
        {
            get
            {
                return _Rating;
            }
            set
            {
                if (_Rating != value)
                {
                    ReportPropertyChanging("Rating");
                    _Rating = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Rating");
                }
            }
        }
        private string _Rating;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Header on the one side of Header_Characteristic. XmlSerializer and SOAP serialization
        /// skip this property, so those formats do not follow the link. The data contract
        /// serializer still includes it and relies on IsReference to handle the cycle back to this
        /// entity.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.CreditAnalysis.DAL", "Header_Characteristic", "Header")]
        public Header Header
        {
            get
            {
                // Looks up the reference through the RelationshipManager by the full relationship
                // name and the Header role, then returns its Value. The result is null when no
                // Header is linked or the related Header has not been loaded into memory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Header").Value;
            }
            // Assigning Value links this entity to the given Header, or removes the link when
            // null; inside a context the change is saved as a relationship change, not as a scalar
            // column.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Header").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can load the related Header explicitly or
        /// read its EntityKey without touching Value. It is hidden from designers and property
        /// grids by the Browsable attribute.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Header> HeaderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Header");
            }
            set
            {
                // A non-null value is adopted through InitializeRelatedReference, which is meant
                // for rebuilding an entity from serialized data and fails if this entity already
                // owns a populated reference for the role. A null value instead clears the current
                // Header.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Header", value);
                }
                else
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Header>("NORSATIX.Isor.CreditAnalysis.DAL.Header_Characteristic", "Header").Value = null;
                }
            }
        }
        #endregion

        /// <summary>
        /// Cache for LimitGccStatusText; null means the lookup has not run yet.
        /// </summary>
        private string limitGccStatusText;
        /// <summary>
        /// Not mapped and not a data member, so it is neither stored in the database nor written by
        /// the data contract serializer; it is read-only display text.
        /// </summary>
        public string LimitGccStatusText
        {
            get
            {
                // On the first read, the current LimitGccStatusCode and
                // LanguageProvider.CurrentLanguage go to RegisterLogic.GetResultByCode, and the
                // result is converted with ToStringOrEmpty and stored.
                if (this.limitGccStatusText == null)
                    this.limitGccStatusText = RegisterLogic.GetResultByCode(this.LimitGccStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                // Later reads return the stored text without a new lookup, so it reflects the code
                // and the language that were current at the first read for the life of this
                // object.
                return this.limitGccStatusText;
            }
        }

        private string limitClientStatusText;
        /// <summary>
        /// Display text for LimitClientStatusCode. Its cache is separate from LimitGcc's, so
        /// reading one text never triggers the lookup for another.
        /// </summary>
        public string LimitClientStatusText
        {
            get
            {
                // Setting LimitClientStatusCode does not touch limitClientStatusText, so once this
                // has run, a later code change is not reflected in the text.
                if (this.limitClientStatusText == null)
                    this.limitClientStatusText = RegisterLogic.GetResultByCode(this.LimitClientStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.limitClientStatusText;
            }
        }

        private string pregradingStatusText;
        /// <summary>
        /// Display text for PregradingStatusCode, looked up the same way on first read.
        /// </summary>
        public string PregradingStatusText
        {
            get
            {
                // A null code is still passed on to GetResultByCode; what comes back for it is
                // decided there, and the converted result is cached like any other.
                if (this.pregradingStatusText == null)
                    this.pregradingStatusText = RegisterLogic.GetResultByCode(this.PregradingStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.pregradingStatusText;
            }
        }

        private string ratingStatusText;
        /// <summary>
        /// Display text for RatingStatusCode, fixed to whichever language LanguageProvider reported
        /// on its first read, even if the language changes afterwards.
        /// </summary>
        public string RatingStatusText
        {
            get
            {
                if (this.ratingStatusText == null)
                    this.ratingStatusText = RegisterLogic.GetResultByCode(this.RatingStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.ratingStatusText;
            }
        }

        private string businessHistoryStatusText;
        /// <summary>
        /// Display text for BusinessHistoryStatusCode, with its own cache field.
        /// </summary>
        public string BusinessHistoryStatusText
        {
            get
            {
                // The cache is tested only against null, so if ToStringOrEmpty ever returned null,
                // the lookup would run again on each read instead of once.
                if (this.businessHistoryStatusText == null)
                    this.businessHistoryStatusText = RegisterLogic.GetResultByCode(this.BusinessHistoryStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.businessHistoryStatusText;
            }
        }

        private string plsOver30YStatusText;
        /// <summary>
        /// Display text for PlsOver30YStatusCode, independent of the PlsOver30Actual text below.
        /// </summary>
        public string PlsOver30YStatusText
        {
            get
            {
                if (this.plsOver30YStatusText == null)
                    this.plsOver30YStatusText = RegisterLogic.GetResultByCode(this.PlsOver30YStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.plsOver30YStatusText;
            }
        }

        private string plsOver30ActualStatusText;
        /// <summary>
        /// Display text for PlsOver30ActualStatusCode, looked up at most once per instance as long
        /// as a non-null result comes back.
        /// </summary>
        public string PlsOver30ActualStatusText
        {
            get
            {
                if (this.plsOver30ActualStatusText == null)
                    this.plsOver30ActualStatusText = RegisterLogic.GetResultByCode(this.PlsOver30ActualStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.plsOver30ActualStatusText;
            }
        }

        private string indebtednessStatusText;
        /// <summary>
        /// Display text for IndebtednessStatusCode. Its cache field is not a data member, so a copy
        /// made through the data contract starts without cached text and looks it up again.
        /// </summary>
        public string IndebtednessStatusText
        {
            get
            {
                if (this.indebtednessStatusText == null)
                    this.indebtednessStatusText = RegisterLogic.GetResultByCode(this.IndebtednessStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.indebtednessStatusText;
            }
        }

        private string liquidityYStatusText;
        /// <summary>
        /// Display text for LiquidityYStatusCode; LiquidityY1 has its own property and cache, so
        /// the two lookups are separate.
        /// </summary>
        public string LiquidityYStatusText
        {
            get
            {
                if (this.liquidityYStatusText == null)
                    this.liquidityYStatusText = RegisterLogic.GetResultByCode(this.LiquidityYStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.liquidityYStatusText;
            }
        }

        private string liquidityY1StatusText;
        /// <summary>
        /// Display text for LiquidityY1StatusCode, computed on first read from the Y1 code only.
        /// </summary>
        public string LiquidityY1StatusText
        {
            get
            {
                if (this.liquidityY1StatusText == null)
                    this.liquidityY1StatusText = RegisterLogic.GetResultByCode(this.LiquidityY1StatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.liquidityY1StatusText;
            }
        }

        private string loanMaturityStatusText;
        /// <summary>
        /// Display text for LoanMaturityStatusCode, cached after the first lookup.
        /// </summary>
        public string LoanMaturityStatusText
        {
            get
            {
                if (this.loanMaturityStatusText == null)
                    this.loanMaturityStatusText = RegisterLogic.GetResultByCode(this.LoanMaturityStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.loanMaturityStatusText;
            }
        }

        private string collateralWcvStatusText;
        /// <summary>
        /// Display text for CollateralWcvStatusCode, the last of the cached status texts; each one
        /// pairs a StatusCode property with its own private field.
        /// </summary>
        public string CollateralWcvStatusText
        {
            get
            {
                if (this.collateralWcvStatusText == null)
                    this.collateralWcvStatusText = RegisterLogic.GetResultByCode(this.CollateralWcvStatusCode, LanguageProvider.CurrentLanguage).ToStringOrEmpty();

                return this.collateralWcvStatusText;
            }
        }
    }
}
