/*
 * Gives typed, cached access to a fixed set of lookup tables through an Entity Framework object
 * context, one entity set per table. Each read-only property builds an ObjectQuery for its entity
 * set on first use and returns that same query object afterwards; the matching AddTo method queues
 * a new entity for insertion into the same set. Nothing is sent to the database until the base
 * context saves changes. SetNlsSort is the only member that issues a command directly: it calls a
 * stored procedure function and leaves the connection open or closed exactly as it found it.
 */
namespace NORSATIX.Isor.Common.DAL
{
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;
    
    /// <summary>
    /// Every entity set name used below ("Currency", "Bank", and so on) must match a set in the
    /// "RegistersEntities" container of the model, or query creation and AddObject fail when they
    /// run.
    /// </summary>
    public class RegistersEntities : ObjectContext
    {
        /// <summary>
        /// One cache field per exposed entity set, each null until its property is first read and
        /// then holding the query object for the rest of the context's life.
        /// </summary>
        private ObjectQuery<Currency> _Currency;
        private ObjectQuery<Bank> _Bank;
        private ObjectQuery<WeekOfTheMonth> _WeekOfTheMonth;
        private ObjectQuery<DayOfTheWeek> _DayOfTheWeek;
        private ObjectQuery<RepaymentMove> _RepaymentMove;
        private ObjectQuery<CollateralType> _CollateralType;
        private ObjectQuery<AccountType> _AccountType;
        private ObjectQuery<DrawingPowerType> _DrawingPowerType;
        private ObjectQuery<DebitAccountFlag> _DebitAccountFlag;
        private ObjectQuery<RepricingHolidayHandling> _RepricingHolidayHandling;
        private ObjectQuery<ChangeNonDrawingUp> _ChangeNonDrawingUp;
        private ObjectQuery<RepaymentScheduleType> _RepaymentScheduleType;
        private ObjectQuery<RepaymentAccountType> _RepaymentAccountType;
        private ObjectQuery<RateCodeCategory> _RateCodeCategory;
        private ObjectQuery<FacilityType> _FacilityType;
        private ObjectQuery<Frequency> _Frequency;
        private ObjectQuery<ParticipationType> _ParticipationType;
        private ObjectQuery<Status> _Status;
        private ObjectQuery<SchemeCode> _SchemeCode;
        private ObjectQuery<ProductClass> _ProductClass;
        private ObjectQuery<RateCode> _RateCode;
        private ObjectQuery<ProductType> _ProductType;
        private ObjectQuery<ProductPurpose> _ProductPurpose;
        private ObjectQuery<AccType2ProdClass> _AccType2ProdClass;
        private ObjectQuery<RateCodCt2RateCod> _RateCodCt2RateCod;
        private ObjectQuery<AccType2RateCodCt> _AccType2RateCodCt;
        private ObjectQuery<FeeType> _FeeType;
        private ObjectQuery<LinkTo> _LinkTo;
        private ObjectQuery<Currency2SchCod> _Currency2SchCod;
        private ObjectQuery<EventId> _EventId;
        private ObjectQuery<EventType> _EventType;
        private ObjectQuery<EventId2EventType> _EventId2EventType;
        private ObjectQuery<CollateralStatus> _CollateralStatus;
        private ObjectQuery<SchCod2ProdClass> _SchCod2ProdClass;
        private ObjectQuery<ProductGroup> _ProductGroup;
        private ObjectQuery<CollateralTypeMidas> _CollateralTypeMidas;

        /// <summary>
        /// Resolves the connection through a named entry in the application configuration
        /// ("name=..." syntax) and uses "RegistersEntities" as the default container, so
        /// unqualified entity set names below resolve against it.
        /// </summary>
        public RegistersEntities()
            : base("name=RegistersModelConnectionString", "RegistersEntities")
        {
        }
    
        /// <summary>
        /// Accepts either a full entity connection string or a "name=..." reference; the default
        /// container stays "RegistersEntities" whichever form is given.
        /// </summary>
        public RegistersEntities(string connectionString)
            : base(connectionString, "RegistersEntities")
        {
        }
    
        /// <summary>
        /// Uses an already built EntityConnection, so the caller decides its metadata and provider;
        /// the container name is still fixed to "RegistersEntities".
        /// </summary>
        public RegistersEntities(EntityConnection connection)
            : base(connection, "RegistersEntities")
        {
        }
        
        /// <summary>
        /// The first read creates the query and stores it in _Currency; later reads return the
        /// cached object, so reading the property itself never reaches the database and query
        /// execution happens only when the result is enumerated.
        /// </summary>
        public ObjectQuery<Currency> Currency
        {
            get
            {
                // The null test is the only thing that decides whether a new query is built, so
                // setting a cache field back to null would make the next read build a fresh query.
                if ((_Currency == null))
                {
                    // The set name passed as the query text selects the whole Currency entity set,
                    // and an empty parameter array is passed because the query takes no
                    // parameters.
                    _Currency = base.CreateQuery<Currency>("Currency", Array.Empty<ObjectParameter>());
                }
                // Callers get the same ObjectQuery instance on every read of this property within
                // one context.
                return _Currency;
            }
        }

        /// <summary>
        /// Same lazy pattern as Currency, keyed to the "Bank" entity set and cached in _Bank.
        /// </summary>
        public ObjectQuery<Bank> Bank
        {
            get
            {
                if ((_Bank == null))
                {
                    _Bank = base.CreateQuery<Bank>("Bank", Array.Empty<ObjectParameter>());
                }
                return _Bank;
            }
        }

        public ObjectQuery<WeekOfTheMonth> WeekOfTheMonth
        {
            get
            {
                if ((_WeekOfTheMonth == null))
                {
                    _WeekOfTheMonth = base.CreateQuery<WeekOfTheMonth>("WeekOfTheMonth", Array.Empty<ObjectParameter>());
                }
                return _WeekOfTheMonth;
            }
        }

        public ObjectQuery<DayOfTheWeek> DayOfTheWeek
        {
            get
            {
                if ((_DayOfTheWeek == null))
                {
                    _DayOfTheWeek = base.CreateQuery<DayOfTheWeek>("DayOfTheWeek", Array.Empty<ObjectParameter>());
                }
                return _DayOfTheWeek;
            }
        }

        public ObjectQuery<RepaymentMove> RepaymentMove
        {
            get
            {
                if ((_RepaymentMove == null))
                {
                    _RepaymentMove = base.CreateQuery<RepaymentMove>("RepaymentMove", Array.Empty<ObjectParameter>());
                }
                return _RepaymentMove;
            }
        }

        public ObjectQuery<CollateralType> CollateralType
        {
            get
            {
                if ((_CollateralType == null))
                {
                    _CollateralType = base.CreateQuery<CollateralType>("CollateralType", Array.Empty<ObjectParameter>());
                }
                return _CollateralType;
            }
        }

        public ObjectQuery<AccountType> AccountType
        {
            get
            {
                if ((_AccountType == null))
                {
                    _AccountType = base.CreateQuery<AccountType>("AccountType", Array.Empty<ObjectParameter>());
                }
                return _AccountType;
            }
        }

        public ObjectQuery<DrawingPowerType> DrawingPowerType
        {
            get
            {
                if ((_DrawingPowerType == null))
                {
                    _DrawingPowerType = base.CreateQuery<DrawingPowerType>("DrawingPowerType", Array.Empty<ObjectParameter>());
                }
                return _DrawingPowerType;
            }
        }

        public ObjectQuery<DebitAccountFlag> DebitAccountFlag
        {
            get
            {
                if ((_DebitAccountFlag == null))
                {
                    _DebitAccountFlag = base.CreateQuery<DebitAccountFlag>("DebitAccountFlag", Array.Empty<ObjectParameter>());
                }
                return _DebitAccountFlag;
            }
        }

        public ObjectQuery<RepricingHolidayHandling> RepricingHolidayHandling
        {
            get
            {
                if ((_RepricingHolidayHandling == null))
                {
                    _RepricingHolidayHandling = base.CreateQuery<RepricingHolidayHandling>("RepricingHolidayHandling", Array.Empty<ObjectParameter>());
                }
                return _RepricingHolidayHandling;
            }
        }

        public ObjectQuery<ChangeNonDrawingUp> ChangeNonDrawingUp
        {
            get
            {
                if ((_ChangeNonDrawingUp == null))
                {
                    _ChangeNonDrawingUp = base.CreateQuery<ChangeNonDrawingUp>("ChangeNonDrawingUp", Array.Empty<ObjectParameter>());
                }
                return _ChangeNonDrawingUp;
            }
        }

        public ObjectQuery<RepaymentScheduleType> RepaymentScheduleType
        {
            get
            {
                if ((_RepaymentScheduleType == null))
                {
                    _RepaymentScheduleType = base.CreateQuery<RepaymentScheduleType>("RepaymentScheduleType", Array.Empty<ObjectParameter>());
                }
                return _RepaymentScheduleType;
            }
        }

        public ObjectQuery<RepaymentAccountType> RepaymentAccountType
        {
            get
            {
                if ((_RepaymentAccountType == null))
                {
                    _RepaymentAccountType = base.CreateQuery<RepaymentAccountType>("RepaymentAccountType", Array.Empty<ObjectParameter>());
                }
                return _RepaymentAccountType;
            }
        }

        public ObjectQuery<RateCodeCategory> RateCodeCategory
        {
            get
            {
                if ((_RateCodeCategory == null))
                {
                    _RateCodeCategory = base.CreateQuery<RateCodeCategory>("RateCodeCategory", Array.Empty<ObjectParameter>());
                }
                return _RateCodeCategory;
            }
        }

        public ObjectQuery<FacilityType> FacilityType
        {
            get
            {
                if ((_FacilityType == null))
                {
                    _FacilityType = base.CreateQuery<FacilityType>("FacilityType", Array.Empty<ObjectParameter>());
                }
                return _FacilityType;
            }
        }

        public ObjectQuery<Frequency> Frequency
        {
            get
            {
                if ((_Frequency == null))
                {
                    _Frequency = base.CreateQuery<Frequency>("Frequency", Array.Empty<ObjectParameter>());
                }
                return _Frequency;
            }
        }

        public ObjectQuery<ParticipationType> ParticipationType
        {
            get
            {
                if ((_ParticipationType == null))
                {
                    _ParticipationType = base.CreateQuery<ParticipationType>("ParticipationType", Array.Empty<ObjectParameter>());
                }
                return _ParticipationType;
            }
        }

        public ObjectQuery<Status> Status
        {
            get
            {
                if ((_Status == null))
                {
                    _Status = base.CreateQuery<Status>("Status", Array.Empty<ObjectParameter>());
                }
                return _Status;
            }
        }

        public ObjectQuery<SchemeCode> SchemeCode
        {
            get
            {
                if ((_SchemeCode == null))
                {
                    _SchemeCode = base.CreateQuery<SchemeCode>("SchemeCode", Array.Empty<ObjectParameter>());
                }
                return _SchemeCode;
            }
        }

        public ObjectQuery<ProductClass> ProductClass
        {
            get
            {
                if ((_ProductClass == null))
                {
                    _ProductClass = base.CreateQuery<ProductClass>("ProductClass", Array.Empty<ObjectParameter>());
                }
                return _ProductClass;
            }
        }

        public ObjectQuery<RateCode> RateCode
        {
            get
            {
                if ((_RateCode == null))
                {
                    _RateCode = base.CreateQuery<RateCode>("RateCode", Array.Empty<ObjectParameter>());
                }
                return _RateCode;
            }
        }

        public ObjectQuery<ProductType> ProductType
        {
            get
            {
                if ((_ProductType == null))
                {
                    _ProductType = base.CreateQuery<ProductType>("ProductType", Array.Empty<ObjectParameter>());
                }
                return _ProductType;
            }
        }

        public ObjectQuery<ProductPurpose> ProductPurpose
        {
            get
            {
                if ((_ProductPurpose == null))
                {
                    _ProductPurpose = base.CreateQuery<ProductPurpose>("ProductPurpose", Array.Empty<ObjectParameter>());
                }
                return _ProductPurpose;
            }
        }

        /// <summary>
        /// Same lazy pattern; the type name and the entity set name string are identical here, as
        /// they are for every property in this class.
        /// </summary>
        public ObjectQuery<AccType2ProdClass> AccType2ProdClass
        {
            get
            {
                if ((_AccType2ProdClass == null))
                {
                    _AccType2ProdClass = base.CreateQuery<AccType2ProdClass>("AccType2ProdClass", Array.Empty<ObjectParameter>());
                }
                return _AccType2ProdClass;
            }
        }

        public ObjectQuery<RateCodCt2RateCod> RateCodCt2RateCod
        {
            get
            {
                if ((_RateCodCt2RateCod == null))
                {
                    _RateCodCt2RateCod = base.CreateQuery<RateCodCt2RateCod>("RateCodCt2RateCod", Array.Empty<ObjectParameter>());
                }
                return _RateCodCt2RateCod;
            }
        }

        public ObjectQuery<AccType2RateCodCt> AccType2RateCodCt
        {
            get
            {
                if ((_AccType2RateCodCt == null))
                {
                    _AccType2RateCodCt = base.CreateQuery<AccType2RateCodCt>("AccType2RateCodCt", Array.Empty<ObjectParameter>());
                }
                return _AccType2RateCodCt;
            }
        }

        public ObjectQuery<FeeType> FeeType
        {
            get
            {
                if ((_FeeType == null))
                {
                    _FeeType = base.CreateQuery<FeeType>("FeeType", Array.Empty<ObjectParameter>());
                }
                return _FeeType;
            }
        }

        public ObjectQuery<LinkTo> LinkTo
        {
            get
            {
                if ((_LinkTo == null))
                {
                    _LinkTo = base.CreateQuery<LinkTo>("LinkTo", Array.Empty<ObjectParameter>());
                }
                return _LinkTo;
            }
        }

        public ObjectQuery<Currency2SchCod> Currency2SchCod
        {
            get
            {
                if ((_Currency2SchCod == null))
                {
                    _Currency2SchCod = base.CreateQuery<Currency2SchCod>("Currency2SchCod", Array.Empty<ObjectParameter>());
                }
                return _Currency2SchCod;
            }
        }

        public ObjectQuery<EventId> EventId
        {
            get
            {
                if ((_EventId == null))
                {
                    _EventId = base.CreateQuery<EventId>("EventId", Array.Empty<ObjectParameter>());
                }
                return _EventId;
            }
        }

        public ObjectQuery<EventType> EventType
        {
            get
            {
                if ((_EventType == null))
                {
                    _EventType = base.CreateQuery<EventType>("EventType", Array.Empty<ObjectParameter>());
                }
                return _EventType;
            }
        }

        public ObjectQuery<EventId2EventType> EventId2EventType
        {
            get
            {
                if ((_EventId2EventType == null))
                {
                    _EventId2EventType = base.CreateQuery<EventId2EventType>("EventId2EventType", Array.Empty<ObjectParameter>());
                }
                return _EventId2EventType;
            }
        }

        public ObjectQuery<CollateralStatus> CollateralStatus
        {
            get
            {
                if ((_CollateralStatus == null))
                {
                    _CollateralStatus = base.CreateQuery<CollateralStatus>("CollateralStatus", Array.Empty<ObjectParameter>());
                }
                return _CollateralStatus;
            }
        }

        public ObjectQuery<SchCod2ProdClass> SchCod2ProdClass
        {
            get
            {
                if ((_SchCod2ProdClass == null))
                {
                    _SchCod2ProdClass = base.CreateQuery<SchCod2ProdClass>("SchCod2ProdClass", Array.Empty<ObjectParameter>());
                }
                return _SchCod2ProdClass;
            }
        }

        public ObjectQuery<ProductGroup> ProductGroup
        {
            get
            {
                if ((_ProductGroup == null))
                {
                    _ProductGroup = base.CreateQuery<ProductGroup>("ProductGroup", Array.Empty<ObjectParameter>());
                }
                return _ProductGroup;
            }
        }

        /// <summary>
        /// Last of the lazily created set queries; it follows the same create-once, return-cached
        /// rule as the others.
        /// </summary>
        public ObjectQuery<CollateralTypeMidas> CollateralTypeMidas
        {
            get
            {
                if ((_CollateralTypeMidas == null))
                {
                    _CollateralTypeMidas = base.CreateQuery<CollateralTypeMidas>("CollateralTypeMidas", Array.Empty<ObjectParameter>());
                }
                return _CollateralTypeMidas;
            }
        }

        /// <summary>
        /// Attaches the given entity to the context in the Added state under the "Currency" set;
        /// the row is inserted only when the context later saves changes, and calling it again with
        /// another instance queues another insert.
        /// </summary>
        public void AddToCurrency(Currency currency)
        {
            // AddObject uses the set name to find the target table, so the string must match the
            // set used by the Currency query property above.
            base.AddObject("Currency", currency);
        }
        
        /// <summary>
        /// Same queuing rule as AddToCurrency, targeting the "Bank" entity set.
        /// </summary>
        public void AddToBank(Bank bank)
        {
            base.AddObject("Bank", bank);
        }
        
        public void AddToWeekOfTheMonth(WeekOfTheMonth weekOfTheMonth)
        {
            base.AddObject("WeekOfTheMonth", weekOfTheMonth);
        }
        
        public void AddToDayOfTheWeek(DayOfTheWeek dayOfTheWeek)
        {
            base.AddObject("DayOfTheWeek", dayOfTheWeek);
        }
        
        public void AddToRepaymentMove(RepaymentMove repaymentMove)
        {
            base.AddObject("RepaymentMove", repaymentMove);
        }
        
        public void AddToCollateralType(CollateralType collateralType)
        {
            base.AddObject("CollateralType", collateralType);
        }
        
        public void AddToAccountType(AccountType accountType)
        {
            base.AddObject("AccountType", accountType);
        }
        
        public void AddToDrawingPowerType(DrawingPowerType drawingPowerType)
        {
            base.AddObject("DrawingPowerType", drawingPowerType);
        }
        
        public void AddToDebitAccountFlag(DebitAccountFlag debitAccountFlag)
        {
            base.AddObject("DebitAccountFlag", debitAccountFlag);
        }
        
        public void AddToRepricingHolidayHandling(RepricingHolidayHandling repricingHolidayHandling)
        {
            base.AddObject("RepricingHolidayHandling", repricingHolidayHandling);
        }
        
        public void AddToChangeNonDrawingUp(ChangeNonDrawingUp changeNonDrawingUp)
        {
            base.AddObject("ChangeNonDrawingUp", changeNonDrawingUp);
        }
        
        public void AddToRepaymentScheduleType(RepaymentScheduleType repaymentScheduleType)
        {
            base.AddObject("RepaymentScheduleType", repaymentScheduleType);
        }
        
        public void AddToRepaymentAccountType(RepaymentAccountType repaymentAccountType)
        {
            base.AddObject("RepaymentAccountType", repaymentAccountType);
        }
        
        public void AddToRateCodeCategory(RateCodeCategory rateCodeCategory)
        {
            base.AddObject("RateCodeCategory", rateCodeCategory);
        }
        
        public void AddToFacilityType(FacilityType facilityType)
        {
            base.AddObject("FacilityType", facilityType);
        }
        
        public void AddToFrequency(Frequency frequency)
        {
            base.AddObject("Frequency", frequency);
        }
        
        public void AddToParticipationType(ParticipationType participationType)
        {
            base.AddObject("ParticipationType", participationType);
        }
        
        public void AddToStatus(Status status)
        {
            base.AddObject("Status", status);
        }
        
        public void AddToSchemeCode(SchemeCode schemeCode)
        {
            base.AddObject("SchemeCode", schemeCode);
        }
        
        public void AddToProductClass(ProductClass productClass)
        {
            base.AddObject("ProductClass", productClass);
        }
        
        public void AddToRateCode(RateCode rateCode)
        {
            base.AddObject("RateCode", rateCode);
        }
        
        public void AddToProductType(ProductType productType)
        {
            base.AddObject("ProductType", productType);
        }
        
        public void AddToProductPurpose(ProductPurpose productPurpose)
        {
            base.AddObject("ProductPurpose", productPurpose);
        }
        
        /// <summary>
        /// Queues an AccType2ProdClass entity for insertion into the set of the same name; nothing
        /// reaches the database until changes are saved.
        /// </summary>
        public void AddToAccType2ProdClass(AccType2ProdClass accType2ProdClass)
        {
            base.AddObject("AccType2ProdClass", accType2ProdClass);
        }
        
        public void AddToRateCodCt2RateCod(RateCodCt2RateCod rateCodCt2RateCod)
        {
            base.AddObject("RateCodCt2RateCod", rateCodCt2RateCod);
        }
        
        public void AddToAccType2RateCodCt(AccType2RateCodCt accType2RateCodCt)
        {
            base.AddObject("AccType2RateCodCt", accType2RateCodCt);
        }
        
        public void AddToFeeType(FeeType feeType)
        {
            base.AddObject("FeeType", feeType);
        }
        
        public void AddToLinkTo(LinkTo linkTo)
        {
            base.AddObject("LinkTo", linkTo);
        }
        
        public void AddToCurrency2SchCod(Currency2SchCod currency2SchCod)
        {
            base.AddObject("Currency2SchCod", currency2SchCod);
        }
        
        public void AddToEventId(EventId eventId)
        {
            base.AddObject("EventId", eventId);
        }
        
        public void AddToEventType(EventType eventType)
        {
            base.AddObject("EventType", eventType);
        }
        
        public void AddToEventId2EventType(EventId2EventType eventId2EventType)
        {
            base.AddObject("EventId2EventType", eventId2EventType);
        }
        
        public void AddToCollateralStatus(CollateralStatus collateralStatus)
        {
            base.AddObject("CollateralStatus", collateralStatus);
        }
        
        public void AddToSchCod2ProdClass(SchCod2ProdClass schCod2ProdClass)
        {
            base.AddObject("SchCod2ProdClass", schCod2ProdClass);
        }
        
        public void AddToProductGroup(ProductGroup productGroup)
        {
            base.AddObject("ProductGroup", productGroup);
        }
        
        /// <summary>
        /// Final AddTo method; like all the others it only registers the entity with the context
        /// and performs no validation of its own.
        /// </summary>
        public void AddToCollateralTypeMidas(CollateralTypeMidas collateralTypeMidas)
        {
            base.AddObject("CollateralTypeMidas", collateralTypeMidas);
        }

        /// <summary>
        /// Runs the SetNlsSort function of the RegistersEntities container as a stored procedure
        /// over this context's own connection, returning nothing. Because the connection is closed
        /// again afterwards if it was closed on entry, callers who need later work to share the
        /// connection this call used should open it themselves beforehand.
        /// </summary>
        public void SetNlsSort()
        {
            // The entry state is captured before anything changes so the finally block can restore
            // it; without it the method could not tell whether it or the caller owns the open
            // connection.
            var connectionWasOpen = this.Connection.State == System.Data.ConnectionState.Open;
            if (!connectionWasOpen)
            {
                // ExecuteNonQuery needs an open connection, so a closed one is opened here and
                // marked for closing on the way out.
                this.Connection.Open();
            }

            // The try/finally guarantees that a connection opened by this method is closed again
            // even if the procedure call throws.
            try
            {
                // The command is disposed on leaving this block; the connection it uses belongs to
                // the context and is not disposed with it.
                using (var command = new EntityCommand())
                {
                    // The context's timeout is copied only when one has been set; otherwise the
                    // command keeps its provider default. For example, a context timeout of 30
                    // gives the command 30 seconds.
                    if (this.CommandTimeout.HasValue)
                        command.CommandTimeout = this.CommandTimeout.Value;
                    // With a StoredProcedure command type, the EntityCommand resolves the text as
                    // a container-qualified function import, so the text below must be
                    // "Container.Function".
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.CommandText = "RegistersEntities.SetNlsSort";
                    // The cast is required because the EntityCommand accepts only an
                    // EntityConnection, while the context exposes its connection through the base
                    // DbConnection type.
                    command.Connection = (System.Data.EntityClient.EntityConnection) this.Connection;
                    // No result set or return value is read.
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                // The connection is closed only if this method opened it, so a caller that opened
                // it beforehand keeps it open after the call.
                if (!connectionWasOpen)
                {
                    this.Connection.Close();
                }
            }
        }
    }
}
