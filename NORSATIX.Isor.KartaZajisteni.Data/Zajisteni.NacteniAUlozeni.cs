/*
 * Part of the Zajisteni entity that adds mapped column properties with change tracking,
 * constructors and the load, validation and save entry points. A constructor given an id loads the
 * record, and with a user id it locks it instead. NactiZavisleObjekty then resolves codelist
 * values, users and child lists, and clears the loaded flag when a required one is missing.
 * Validate runs the base checks, the codelist checks in ValidujCiselniky and a uniqueness check on
 * CisloZajisteni. The Save, CreateVersion and UpdateOrCreate methods all route to SaveEx with a
 * save mode, while UpdateMainTableRecordOnlyRaw writes only the listed main table columns after a
 * comparison with a freshly read ZajisteniPure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Utils;


namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public abstract partial class Zajisteni : KZ_ZakladniEntita, System.Runtime.Serialization.ISerializable
    {
        #region Properties
        /// <summary>
        /// The value is stored as a nullable int and exposed as a nullable bool. The setter
        /// compares the converted old value with the new one, so setting the same logical value
        /// leaves the change flag alone.
        /// </summary>
        public bool? ZapsanoDoCore
        {
            get { return zapsanoDoCore.NullableIntToNullableBool(); }
            // mIsChanged is OR-ed, so once any setter has marked the entity changed, a later
            // assignment of an equal value never clears it.
            set { mIsChanged = mIsChanged || value != zapsanoDoCore.NullableIntToNullableBool(); zapsanoDoCore = value.NullableBoolToNullableInt(); }
        }
        [MapColumn("IDKZ")]
        public Int32? IDKZ { get { return idKZ; } internal set { idKZ = value; } }
        [MapColumn("IDKZSTRING", false)]
        public String IDKZString { get { return idKZString; } internal set { idKZString = value; } }
        [MapColumn("CISLO_SMLOUVY")]
        public String CisloSmlouvy { get { return cisloSmlouvy; } set { mIsChanged = mIsChanged || value.PorovnejStringy(cisloSmlouvy) != 0; cisloSmlouvy = value; } }
        [MapColumn("POPIS2")]
        public String Popis2 { get { return popis2; } set { mIsChanged = mIsChanged || value.PorovnejStringy(popis2) != 0; popis2 = value; } }
        [MapColumn("RH_CASTKA")]
        public Decimal? RhCastka { get { return rhCastka; } set { mIsChanged = mIsChanged || value != rhCastka; rhCastka = value; } }
        [MapColumn("RH_MENA")]
        public Int32? RhMenaId { get { return rhMenaId; } set { mIsChanged = mIsChanged || value != rhMenaId; rhMenaId = value; } }
        public Ciselnik_Mena RhMena { get { return rhMena; } internal set { rhMena = value; } }
        [MapColumn("RH_DATUM")]
        public DateTime? RhDatum { get { return rhDatum; } set { mIsChanged = mIsChanged || value.PorovnejDateTimeNullable(rhDatum) != 0; rhDatum = value; } }

        protected String[] RozparovaneKZ { get; set; }

        /// <summary>
        /// Casts the raw id to the enum and requires TypZajisteniId to have a value, because
        /// Nullable.Value throws InvalidOperationException on null. The same rule holds for
        /// SkupinaZajisteniUI on the next line.
        /// </summary>
        public SkupinyZajisteni_Typy TypZajisteniUI { get { return (SkupinyZajisteni_Typy)TypZajisteniId.Value; } }
        public SkupinyZajisteni SkupinaZajisteniUI { get { return (SkupinyZajisteni)SkupinaZajisteniId.Value; } }
        public Int64? IdZajisteniOld { get; private set; }

        /// <summary>
        /// Raw mapped column value; unlike Workout, this setter does not touch mIsChanged.
        /// </summary>
        [MapColumn("WORKOUT")]
        public Int32? WorkoutWrap { get { return workout; } set { workout = value; } }
        /// <summary>
        /// Boolean view of the same workout field: null and 0 read as false, and any other value
        /// reads as true, so a stored 2 gives true.
        /// </summary>
        public Boolean Workout
        {
            get { return workout.HasValue && workout.Value != 0; }
            // The change check compares against the current boolean view before
            // HelperCommon.BoolToInt converts the new value back to an int.
            set { mIsChanged = mIsChanged || value != Workout; workout = HelperCommon.BoolToInt(value); }
        }
        public Boolean IsTypeChanged { get { return _isTypeChanged; } }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Starts as an empty string, and the deserialization constructor sets it to empty again.
        /// </summary>
        private String popis = String.Empty;

        internal Zajisteni() { }

        public Zajisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        public Zajisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage)
        {
            // Loads the record through the base Load, using Zajisteni as the mapped type.
            Load(typeof(Zajisteni), id);
        }

        public Zajisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : this(db_dravidor, db, codeLanguage)
        {
            // userId is a non-nullable long here, so the private Load always takes the locking
            // branch rather than a plain read.
            this.Load(id, userId, uloha);
        }

        /// copy-konstruktor, nekopíruje lock
        protected Zajisteni(Zajisteni from)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        /// copy-konstruktor, nekopíruje lock
        protected Zajisteni(Zajisteni from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        /// <summary>
        /// Copies the field values one property setter at a time. The source's IsChanged is read
        /// first and written back at the end, because the setters used here can raise mIsChanged
        /// during the copy.
        /// </summary>
        private void copyProperties(Zajisteni from)
        {
            Boolean isChanged = from.IsChanged;

            this.SparovanaS = from.SparovanaS;
            this.SparovanaSKod = from.SparovanaSKod;
            this.IsActive = from.IsActive;
            this.LastModified = from.LastModified;
            this.KodZajisteni = from.KodZajisteni;
            this.TypZajisteniId = from.TypZajisteniId;
            this.TypZajisteni = from.TypZajisteni;
            this.SkupinaZajisteniId = from.SkupinaZajisteniId;
            this.SkupinaZajisteni = from.SkupinaZajisteni;
            this.MidasTSId = from.MidasTSId;
            this.MidasTS = from.MidasTS;
            this.CisloZajisteni = from.CisloZajisteni;
            this.Nazev = from.Nazev;
            this.KodLA = from.KodLA;
            this.StavZajisteniId = from.StavZajisteniId;
            this.StavZajisteni = from.StavZajisteni;
            this.ArvCZK = from.ArvCZK;
            this.ArvEUR = from.ArvEUR;
            this.ArvMenaId = from.ArvMenaId;
            this.RvCZK = from.RvCZK;
            this.RvEUR = from.RvEUR;
            this.NcvCZK = from.NcvCZK;
            this.NcvEUR = from.NcvEUR;
            this.NcvMenaId = from.NcvMenaId;
            this.HrlCZK = from.HrlCZK;
            this.HrlEUR = from.HrlEUR;
            this.HrlMenaId = from.HrlMenaId;
            this.Diskont = from.Diskont;
            this.Popis = from.Popis;
            this.UznatelnostBasel2 = from.UznatelnostBasel2;
            this.AktualizujeId = from.AktualizujeId;
            this.Aktualizuje = from.Aktualizuje;
            this.DatumZacatkuAktualizace = from.DatumZacatkuAktualizace;
            this.CisloVerze = from.CisloVerze;
            this.EditovalId = from.EditovalId;
            this.Editoval = from.Editoval;
            this.DatumEditace = from.DatumEditace;
            this.HistoriePlatnostOd = from.HistoriePlatnostOd;
            this.HistoriePlatnostDo = from.HistoriePlatnostDo;
            this.HistoriePopisZmen = from.HistoriePopisZmen;
            this.HistorieUlohaId = from.HistorieUlohaId;

            // When the source has no provider or limit list, the list is fetched for this.Id;
            // otherwise the source's value is assigned.
            this.Poskytovatele = object.ReferenceEquals(from.Poskytovatele, null) ? DejPoskytovatele(this.Id, null, this.CodeLanguage) : from.Poskytovatele;
            this.LimityADluznici = object.ReferenceEquals(from.LimityADluznici, null) ? DejLimityADluzniky(this.Id, null, this.CodeLanguage) : from.LimityADluznici;

            mIsChanged = isChanged;
        }

        // POZOR !!! na explicitní implementaci je v potomcích závislé volání přes reflection
        public static Int64? _VratIdAktualnihoZajisteni(cz.belletix.db.DBLib db_dravidor, Int64 id)
        {
            DBLib_Wrapper dbLibWrapper = DbLibWrapperKZ; // je jedno, odkud si vezmu connectionString
            ZajisteniPure zajisteni = new ZajisteniPure(db_dravidor, dbLibWrapper, "CZ", id, true);
            return zajisteni.Id;
        }

        /// <summary>
        /// Restores only Id, IsActive and LastModified, each looked up under its property name as
        /// produced by MembersOf.GetName. No database wrappers are passed on, because the base
        /// constructor is called without arguments.
        /// </summary>
        protected Zajisteni(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            popis = String.Empty;
            Id = info.GetInt64(MembersOf<Zajisteni>.GetName(t => t.Id));
            IsActive = info.GetBoolean(MembersOf<Zajisteni>.GetName(t => t.IsActive));
            LastModified = info.GetDateTime(MembersOf<Zajisteni>.GetName(t => t.LastModified));
        }
        #endregion Constructors
        
        #region Load
        /// <summary>
        /// With a user id, the id is forced through SetForceIDEx and the record is locked, and the
        /// result is true only when Lock returns a value. Without a user id, a plain base Load is
        /// done.
        /// </summary>
        private Boolean Load(long id, long? userId, Ciselnik_Uloha.Uloha uloha)
        {
            bool isOK = false;
            if (userId.HasValue)
            {
                SetForceIDEx(id);
                isOK = this.Lock(userId.Value, uloha).HasValue;
                return isOK;
            }
            else
                return base.Load(typeof(Zajisteni), id);
        }

        /// <summary>
        /// Runs only when the main record loaded. Missing type, group or state values set
        /// ErrorInfo, clear mIsLoaded and return at once, so later references stay unresolved. A
        /// missing Aktualizuje or Editoval user records an error but carries on. MidasTS and the
        /// three currencies are looked up only when their ids are set.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            if (!IsLoaded)
                return;

            // The assignment inside the condition stores the looked-up codelist value in the field
            // before the null test.
            if (object.ReferenceEquals(null, typZajisteni = NactiCiselnikovouHodnotu<Ciselnik_TypZajisteni>(typZajisteniId, "TypZajisteni")))
            {
                ErrorInfo = String.Format("Typ zajištění (Id={0}) is not loaded.", typZajisteniId.Value);
                mIsLoaded = false;
                return;
            }

            if (object.ReferenceEquals(null, skupinaZajisteni = NactiCiselnikovouHodnotu<Ciselnik_SkupinaZajisteni>(skupinaZajisteniId, "SkupinaZajisteni")))
            {
                ErrorInfo = String.Format("Skupina zajištění (Id={0}) is not loaded.", skupinaZajisteniId.Value);
                mIsLoaded = false;
                return;
            }

            if (!object.ReferenceEquals(midasTSId, null))
                midasTS = NactiCiselnikovouHodnotu<Ciselnik_MidasTS>(midasTSId, "MidasTS");

            if ((stavZajisteni = NactiCiselnikovouHodnotu<Ciselnik_StavZajisteni>(stavZajisteniId, "StavZajisteni")) == null)
            {
                ErrorInfo = String.Format("Stav zajištění (Id={0}) is not loaded.", stavZajisteniId.Value);
                mIsLoaded = false;
                return;
            }

            if (aktualizujeId != null)
            {
                aktualizuje = CommonUserDirectory.GetUser(aktualizujeId.Value);
                if (object.ReferenceEquals(null, aktualizuje))
                {
                    ErrorInfo = String.Format("Aktualizuje (Id={0}) is not loaded.", aktualizujeId.Value);
                    mIsLoaded = false;
                }
            }

            if (editovalId != null)
            {
                editoval = CommonUserDirectory.GetUser(editovalId.Value);
                if (object.ReferenceEquals(null, editoval))
                {
                    ErrorInfo = String.Format("Editoval (Id={0}) is not loaded.", editovalId.Value);
                    mIsLoaded = false;
                }
            }
            else
            {
                // A null editovalId is treated as an error in its own right.
                ErrorInfo = String.Format("Id of Editoval is not defined.");
                mIsLoaded = false;
            }

            if (!object.ReferenceEquals(ArvMenaId, null))
                ArvMena = NactiCiselnikovouHodnotu<Ciselnik_Mena>(ArvMenaId, "ArvMena");

            if (!object.ReferenceEquals(NcvMenaId, null))
                NcvMena = NactiCiselnikovouHodnotu<Ciselnik_Mena>(NcvMenaId, "NcvMena");

            if (!object.ReferenceEquals(HrlMenaId, null))
                HrlMena = NactiCiselnikovouHodnotu<Ciselnik_Mena>(HrlMenaId, "HrlMena");


            StringBuilder sbw = new StringBuilder();
            String sorting = String.Empty;

            // Builds a filter such as "<column> = 42" for Id 42, with the column name taken from
            // Poskytovatel.ZajisteniId, and no sorting is applied.
            sbw.AppendFormat("{0} = {1}", DataHelper.GetColumnName_By_PropertyName<Poskytovatel>("ZajisteniId"), Id);

            poskytovatele = ZakladniEntita.GetObjectList<Poskytovatel>(DRAVIDOR, DbLibWrapper, sbw.ToString(), sorting, CodeLanguage);
            limityADluznici = DejLimityADluzniky(Id,null, CodeLanguage);
        }
        #endregion Load

        #region Validation

        /// <summary>
        /// Runs the base validation first and stops if it already failed. The type must resolve
        /// before kodLA is derived from it. The codelist checks come next, and then the uniqueness
        /// check on CisloZajisteni.
        /// </summary>
        public override void Validate()
        {
            base.Validate();
            if (!IsValid.Value)
                return;

            Ciselnik_TypZajisteni typZajisteni = NactiCiselnikovouHodnotu<Ciselnik_TypZajisteni>(typZajisteniId, "TypZajisteni");

            if (object.ReferenceEquals(null, typZajisteni) || !typZajisteni.IsLoaded)
            {
                AddToValidationInfo("Id ({0}) typu zajištění není v číselníku", this.typZajisteniId);
                IsValid = false;
                return;
            }

            if (!object.ReferenceEquals(midasTSId, null))
                kodLA = midasTSId.Value == (int)MIDAS_TS_Volby.Midas ? typZajisteni.KodMidas : typZajisteni.KodTS;

            // The result of ValidujCiselniky is assigned to IsValid and tested in one step.
            if (!(IsValid = ValidujCiselniky()).Value)
                return;

            String sorting = String.Empty;
            StringBuilder sbw = new StringBuilder();
            // The filter matches cards with the same number whose state is StavRozpracovany or
            // StavUkonceny. With no number, no query runs and the check passes.
            if (cisloZajisteni.HasValue)
            {
                String columnName = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName(t => t.CisloZajisteni));
                sbw.AppendFormat("{0} = {1}", columnName, cisloZajisteni.Value);
                columnName = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName(t => t.StavZajisteniId));
                sbw.AppendFormat(" AND {0} IN ({1}, {2})", columnName, StavRozpracovany, StavUkonceny);
            }

            List<ZajisteniPure> zajisteniPure = null;
            if (sbw.Length != 0)
                zajisteniPure = GetObjectList<ZajisteniPure>(DRAVIDOR, sbw.ToString(), sorting, CodeLanguage);

            if (!object.ReferenceEquals(null, zajisteniPure))
                zajisteniPure.RemoveAll(pred => pred.kodZajisteni == kodZajisteni);

            if (!object.ReferenceEquals(null, zajisteniPure) && zajisteniPure.Count > 0)
            {
                IsValid = false;
                AddToValidationInfo("Kartu nelze uložit, již existuje platná karta s uvedeným číslem zajištění.");
            }
        }

        /// <summary>
        /// Every check runs, even after an earlier one fails, so all codelist errors are collected
        /// into the validation info together. skupinaZajisteniId and UznatelnostBasel2 must have
        /// values, because Value is read on both.
        /// </summary>
        private Boolean ValidujCiselniky()
        {
            Boolean isValid = true;
            Ciselnik_SkupinaZajisteni skupinaZajisteni = NactiCiselnikovouHodnotu<Ciselnik_SkupinaZajisteni>(skupinaZajisteniId, "SkupinaZajisteni");
            if (object.ReferenceEquals(null, skupinaZajisteni) || !skupinaZajisteni.IsLoaded)
            {
                AddToValidationInfo("Id ({0}) skupiny zajištění není v číselníku", this.skupinaZajisteniId);
                isValid = false;
            }

            Ciselnik_TypZajisteni typZajisteni = NactiCiselnikovouHodnotu<Ciselnik_TypZajisteni>(typZajisteniId, "TypZajisteni");
            if (object.ReferenceEquals(null, typZajisteni) || !typZajisteni.IsLoaded)
            {
                AddToValidationInfo("Id ({0}) typu zajištění není v číselníku", this.typZajisteniId);
                isValid = false;
            }

            // Loads the types filtered by the group id and requires the current type id to be
            // among them, which ties the type to its group.
            if (!NactiCiselnik<Ciselnik_TypZajisteni>("SkupinaZajisteniId", skupinaZajisteniId.Value, CodeLanguage).Any<Ciselnik_TypZajisteni>(c => c.Id == typZajisteniId.Value))
            {
                AddToValidationInfo("TypZajištění (Id={0}, {1}) neodpovídá skupině (Id={2}, {3}) zajištění.", this.typZajisteniId, typZajisteni, skupinaZajisteniId, skupinaZajisteni);
                isValid = false;
            }

            // The boolean is mapped to an Ano_Ne codelist id through Ciselnik_AnoNe.GetId before
            // the lookup.
            Ciselnik_AnoNe anoNe = NactiCiselnikovouHodnotu<Ciselnik_AnoNe>(Ciselnik_AnoNe.GetId(UznatelnostBasel2.Value), "UznatelnostBasel2");
            if (object.ReferenceEquals(null, anoNe) || !anoNe.IsLoaded)
            {
                AddToValidationInfo("Id ({0}) UznatelnostBasel2 není v číselníku 'Ano_Ne'", this.UznatelnostBasel2.Value);
                isValid = false;
            }
            return isValid;
        }

        #endregion Validation
        
        #region Save
        /// <summary>
        /// Uses the same mode as Save(userId, uloha), ZpusobUlozeni.Vse with saveAlways false.
        /// UpdateOrCreate differs only in passing ZpusobUlozeni.JenBaseBezVerze.
        /// </summary>
        public long CreateVersion(long userId,  Ciselnik_Uloha.Uloha uloha)
        {
            return SaveEx(false, userId, uloha, ZpusobUlozeni.Vse);
        }

        public long UpdateOrCreate(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            return SaveEx(false, userId, uloha, ZpusobUlozeni.JenBaseBezVerze);
        }

        /// <summary>
        /// Uloží záznam z aktuální instance
        /// </summary>
        /// <param name="userId">Id uživatele editujícího záznam</param>
        /// <returns>Id nově uloženého záznamu</returns>
        [Obsolete("use the Method with Uloha parameter", true)]
        public override long Save(long userId)
        {
            throw new System.MethodAccessException("use the Method with Uloha parameter");
        }

        [Obsolete("use the Method with Uloha parameter", true)]
        public override long Save(bool saveAlways, long userId)
        {
            throw new System.MethodAccessException("use the Method with Uloha parameter");
        }

        public long Save(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            return SaveEx(false, userId, uloha, ZpusobUlozeni.Vse);
        }

        /// <summary>
        /// saveAlways is forwarded to SaveEx unchanged, together with the full save mode.
        /// </summary>
        public long Save(bool saveAlways, long userId, Ciselnik_Uloha.Uloha uloha)
        {
            return SaveEx(saveAlways, userId, uloha, ZpusobUlozeni.Vse);
        }
        #endregion Save

        #region UpdateMainTableRecordOnlyRaw
        /// <summary>
        /// The public overload always compares against the record read with the actual flag set to
        /// true.
        /// </summary>
        public long UpdateMainTableRecordOnlyRaw(long userId, List<String> columnNames, bool failWhenRecordUnderflow)
        {
            return UpdateMainTableRecordOnlyRaw(userId, columnNames, true, failWhenRecordUnderflow);
        }

        /// <summary>
        /// Amounts are rounded before anything else. A null or empty column list sets ErrorInfo and
        /// returns 0 without touching the database. Reading the stored record, comparing it and
        /// writing it all happen under lockLock, so callers that take the same lock cannot
        /// interleave between the read and the write.
        /// </summary>
        private long UpdateMainTableRecordOnlyRaw(long userId, List<String> columnNames, bool actual, bool failWhenRecordUnderflow)
        {
            RoundAmounts();
            if (object.ReferenceEquals(columnNames, null) || columnNames.Count == 0)
            {
                this.ErrorInfo = String.Format("UpdateMainTableRecordOnlyRaw(id={0}, ....) - Data to update not defined.", Id);
                return 0;
            }

            ZajisteniPure zajisteniPure = null;
            long idRecordSaved;

            lock (lockLock)
            {
                zajisteniPure = new ZajisteniPure(DRAVIDOR, DbLibWrapper, CodeLanguage, Id, actual);

                // When the freshly read record has a different Id, the requested values are copied
                // onto that record and it performs the update.
                if (zajisteniPure.Id != Id)
                {
                    Dictionary<String, System.Reflection.PropertyInfo> columns = MapColumnAttribute.GetColumnAttributesToSave(typeof(Zajisteni));
                    int columnNamesFound = 0;
                    List<String> columnNamesToUpdateFound = new List<string>();
                    foreach (String columnName in columnNames)
                    {
                        // Names match through StringComparer.InvariantCulture, which is
                        // case-sensitive, so a name must match the mapped column name exactly.
                        if (columns.Keys.Contains(columnName, StringComparer.InvariantCulture))
                        {
                            columnNamesFound++;
                            columnNamesToUpdateFound.Add(columnName);
                            System.Reflection.PropertyInfo prop = columns[columnName];
                            DbLibWrapper.MapProperty(zajisteniPure, prop, prop.GetValue(this, null));
                        }
                    }

                    if (columnNamesFound == 0)
                        throw new Exception(String.Format("UpdateMainTableRecordOnlyRaw(id={0}, columnNames={1}) - Data to update defined but no any has found as updateable.", Id, String.Join(", ", columnNames.ToArray())));

                    // Every requested column must be saveable. For example, for ["A", "B"] where
                    // only "A" is mapped, one match against a count of two throws.
                    if (columnNamesFound != columnNames.Count)
                        throw new Exception(String.Format("UpdateMainTableRecordOnlyRaw(id={0}, columnNames={1}), columnNamesToUpdateFound {2} - Data to update defined but no all has found as updateable.", Id, String.Join(", ", columnNames.ToArray()), String.Join(", ", columnNamesToUpdateFound.ToArray())));

                    // The false flag passed here makes this nested call compare against the record
                    // read with actual set to false.
                    idRecordSaved = zajisteniPure.UpdateMainTableRecordOnlyRaw(userId, columnNames, false, failWhenRecordUnderflow);
                }
                else
                {
                    // Optimistic concurrency check: when requested, a LastModified that differs
                    // from the stored one means another user saved in between, and the update
                    // fails.
                    if (failWhenRecordUnderflow && zajisteniPure.LastModified != LastModified)
                        throw new System.Exception(String.Format("Zajištění (Id={0}) byl změněn jiným uživatelem.", this.Id));

                    String columnName = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName(zx => zx.LastModified));
                    // LastModified is appended to the caller's own list when it is absent, so the
                    // new timestamp is written and the caller sees the extra column afterwards.
                    if (!columnNames.Contains(columnName, StringComparer.InvariantCulture))
                        columnNames.Add(columnName);
                    // The timestamp comes from the database clock rather than the local one, and
                    // the editor is set to the caller before validation.
                    LastModified = DbLibWrapper.DBLib.GetDatabaseTime();
                    EditovalId = userId;

                    Validate();
                    // Validation failure returns 0 without writing, just like an empty column
                    // list.
                    if (!IsValid.Value)
                        return 0;

                    // Only the listed columns, including LastModified, are written for this Id.
                    idRecordSaved = DbLibWrapper.UpdateRecordSimple(typeof(Zajisteni), this, Id, columnNames);
                }
            }

            return idRecordSaved;
        }
        #endregion UpdateMainTableRecordOnlyRaw
    }
}
