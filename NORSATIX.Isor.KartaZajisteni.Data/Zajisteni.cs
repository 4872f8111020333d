/*
 * Maps one row of the ZAJISTENI_VW view, keyed by ID_ZAJISTENI, onto an abstract entity: each
 * MapColumn attribute binds a column to a property, and the property stores the value in a private
 * field. Most public setters compare the new value with the stored one and OR the result into the
 * inherited mIsChanged flag, so once the flag is true no later assignment clears it. Flags held as
 * integer columns get a protected Wrap property, which the mapping reads and writes without
 * tracking, and a bool facade for callers that does track. Some lookup objects, the editing user
 * and the limit list are fetched lazily on first read, and the provider list is created empty when
 * needed.
 */
using System;
using System.Collections.Generic;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
#region using Ciselnik
using Ciselnik_TypZajisteni     = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_TypZajisteni; 
using Ciselnik_SkupinaZajisteni = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_SkupinaZajisteni; 
using Ciselnik_MidasTS          = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_MidasTS; 
using Ciselnik_StavZajisteni    = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_StavZajisteni; 
using Ciselnik_StatusZajisteni  = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_StatusZajisteni;
using Ciselnik_Mena             = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Mena;
#endregion



using System.Runtime.Serialization;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

using Utils;
using System.Web;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Abstraktní tøída obecného zajištìní
    /// </summary>
    [Serializable]
    [MapTableLoadList("ZAJISTENI_VW", "ID_ZAJISTENI")]
    [MapTable("ZAJISTENI_VW", "ID_ZAJISTENI")]
    public abstract partial class Zajisteni : KZ_ZakladniEntita, ISerializable
    {
        #region Atributy

        /// <summary>
        /// Raw integer value of the BASELII_CHANGED column. Only BaselIIChangedWrap writes it
        /// without marking a change; BaselIIChanged converts it to and from bool.
        /// </summary>
        private int baseIIChanged;
        private long? sparovanaS;
        private string sparovanaSKod;
        private string kodZajisteni;
        protected int? typZajisteniId;
        private Ciselnik_TypZajisteni typZajisteni;
        private int? skupinaZajisteniId;
        private Ciselnik_SkupinaZajisteni skupinaZajisteni;
        private int? midasTSId;
        private Ciselnik_MidasTS midasTS;
        private long? cisloZajisteni;
        private string nazev;
        private string kodLA;
        private int? stavZajisteniId;
        private Ciselnik_StavZajisteni stavZajisteni;
        private int? statusZajisteniId;
        private Ciselnik_StatusZajisteni statusZajisteni;
        private decimal? arvCZK;
        private decimal? arvEUR;
        private int? arvMenaId;
        private Ciselnik_Mena arvMena;
        private decimal? rvCZK;
        private decimal? rvEUR;
        private decimal? ncvCZK;
        private decimal? ncvEUR;
        private int? ncvMenaId;
        private Ciselnik_Mena ncvMena;
        private decimal? hrlCZK;
        private decimal? hrlEUR;
        private int? hrlMenaId;
        private Ciselnik_Mena hrlMena;
        private int? diskont;
        private int? diskontKZ;
        private int? uznatelnostBasel2;
        private long? aktualizujeId;
        private Uzivatel aktualizuje;
        private DateTime? datumZacatkuAktualizace;
        private int? cisloVerze;
        private long? editovalId;
        private Uzivatel editoval;
        private DateTime? datumEditace;
        private DateTime? historiePlatnostOd;
        private DateTime? historiePlatnostDo;
        private string historiePopisZmen;
        private long? historieUlohaId;
        private List<Poskytovatel> poskytovatele;
        private List<LimitDluznik> limityADluznici;
        private string _reasonCode;
        private decimal? _approvedLimitPcnt;
        private int? _drawingLimit;
        private decimal? _guaranteePcnt;
        private decimal? _numberOfGuaranteeAgreement;
        private int? zapsanoDoCore;
        private int? idKZ;
        private string idKZString;
        private string cisloSmlouvy;
        private string popis2;
        private decimal? rhCastka;
        private int? rhMenaId;
        private Ciselnik_Mena rhMena;
        private DateTime? rhDatum;
        private int? workout;
        private bool _isTypeChanged;

        #endregion

        #region Static funkce

        /// <summary>
        /// Returns the static lockLock object itself, so every caller receives the same instance.
        /// </summary>
        public static object Get_lockLock()
        {
            return lockLock;
        }

        #endregion

        #region Vlastnosti

        /// <summary>
        /// Indikátor merného zajištìní
        /// </summary>
        [MandatoryProperty]
        [MapColumn("BASELII_CHANGED")]
        protected int BaselIIChangedWrap
        {
            // The mapping reads and writes the raw integer here. Filling the entity from a row
            // therefore leaves mIsChanged untouched.
            get { return baseIIChanged; }
            set { baseIIChanged = value; }
        }

        /// <summary>
        /// Indikátor merného zajištìní
        /// </summary>
        public bool BaselIIChanged
        {
            get
            {
                return HelperCommon.IntToBool(baseIIChanged);
            }
            set
            {
                // The old value is converted to bool before the assignment on the next line;
                // swapping the two lines would always compare equal and never mark a change.
                // Example: stored 0, value true gives true != false, so mIsChanged becomes true.
                mIsChanged = mIsChanged || value != (HelperCommon.IntToBool(baseIIChanged));
                baseIIChanged = HelperCommon.BoolToInt(value);
            }
        }


        /// <summary>
        /// ID ZAJISTENI sparovaneho zajisteni
        /// </summary>
        [MapColumn("ZAJISTENI_ID")]
        public long? SparovanaS
        {
            get { return sparovanaS; }
            // The lifted != operator on long? treats null and a value as different and two nulls
            // as equal, so clearing an already empty link does not mark a change.
            set { mIsChanged = mIsChanged || value != sparovanaS; sparovanaS = value; }
        }

        /// <summary>		
        /// Kod spraovane karty		
        /// </summary>
        [MapColumn("SPAROVANA_S_KOD", false)]
        public string SparovanaSKod
        {
            get { return sparovanaSKod; }
            // No change tracking here, so assigning the code of the paired record never makes the
            // entity count as modified.
            set { sparovanaSKod = value; }
        }


        /// <summary>
        /// verze zajisteni
        /// </summary>
        [MapColumn("ISACTIVE")]
        [MandatoryProperty]
        protected new virtual int IsActiveWrap
        {
            // Redeclared with new so that the ISACTIVE mapping and the mandatory check attach to
            // this class; reads and writes pass straight through to the base property.
            get { return base.IsActiveWrap; }
            set { base.IsActiveWrap = value; }
        }
        /// <summary>
        /// verze zajisteni
        /// </summary>
        public new bool IsActive
        {
            // Hides the base member rather than overriding it. Both accessors delegate to
            // base.IsActive, so the result is the same whichever static type the caller uses.
            get
            {
                return base.IsActive;
            }
            set
            {
                base.IsActive = value;
            }
        }

        /// <summary>
        /// datum posledni zmeny domesu
        /// </summary>
        [MapColumn("LASTMODIFIED")]
        protected new DateTime LastModified
        {
            // Gives the base timestamp the LASTMODIFIED column mapping; the value itself stays in
            // the base property.
            get { return base.LastModified; }
            set { base.LastModified = value; }
        }

        /// <summary>
        /// jednoznacny kod zajisteni
        /// </summary>
        [MapColumn("KOD_ZAJISTENI")]
        public string KodZajisteni
        {
            get { return kodZajisteni; }
            // Only this class and derived classes can assign the code, and assigning it does not
            // set mIsChanged.
            protected set { kodZajisteni = value; }
        }



        /// <summary>
        /// Derived classes can also write the protected typZajisteniId field directly, which
        /// bypasses the change flag.
        /// </summary>
        [MandatoryProperty]
        [MapColumn("TYP_ZAJISTENI")]
        public int? TypZajisteniId
        {
            get { return typZajisteniId; }
            set { mIsChanged = mIsChanged || value != typZajisteniId; typZajisteniId = value; }
        }

        public Ciselnik_TypZajisteni TypZajisteni
        {
            get { return typZajisteni; }
            // Setting the id does not replace this object, and the getter never reloads it, so the
            // id and the object can disagree. The != on lookup objects compares references unless
            // their type defines its own operator.
            set { mIsChanged = mIsChanged || value != typZajisteni; typZajisteni = value; }
        }

        /// <summary>
        /// ID skupiny typu zajisteni
        /// </summary>
        [MapColumn("SKUPINA_ZAJISTENI")]
        [MandatoryProperty]
        public int? SkupinaZajisteniId
        {
            get { return skupinaZajisteniId; }
            set { mIsChanged = mIsChanged || value != skupinaZajisteniId; skupinaZajisteniId = value; }
        }

        public Ciselnik_SkupinaZajisteni SkupinaZajisteni
        {
            get { return skupinaZajisteni; }
            set { mIsChanged = mIsChanged || value != skupinaZajisteni; skupinaZajisteni = value; }
        }

        [MapColumn("MIDAS_TS")]
        public int? MidasTSId
        {
            get { return midasTSId; }
            set { mIsChanged = mIsChanged || value != midasTSId; midasTSId = value; }
        }


        public Ciselnik_MidasTS MidasTS
        {
            get
            {
                // Reloads when nothing is cached or the cached Id differs from midasTSId. Example:
                // midasTSId = 5 with a cached object whose Id is 3 triggers a fetch for 5. With
                // midasTSId null, a cached object is still returned as is.
                if (ReferenceEquals(midasTS, null) || ((midasTSId.HasValue && midasTS.Id != midasTSId.Value)))
                {
                    // Without an id there is nothing to fetch, so a null cache stays null.
                    if (midasTSId.HasValue)
                        midasTS = NactiCiselnikovouHodnotu<Ciselnik_MidasTS>(midasTSId, "MidasTS");
                }

                return midasTS;
            }
            // Assigns only the object. If its Id differs from midasTSId, the next read replaces it
            // with the lookup value for midasTSId.
            set { mIsChanged = mIsChanged || value != midasTS; midasTS = value; }
        }


        [MapColumn("CISLO_ZAJISTENI")]
        public long? CisloZajisteni
        {
            get { return cisloZajisteni; }
            set { mIsChanged = mIsChanged || value != cisloZajisteni; cisloZajisteni = value; }
        }

        [MandatoryProperty]
        [MapColumn]
        public string Nazev
        {
            get { return nazev; }
            // The change is decided by PorovnejStringy returning non-zero rather than by the
            // string != operator.
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, nazev) != 0); nazev = value; }
        }

        [MapColumn("KOD_LA")]
        public string KodLA
        {
            get { return kodLA; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, kodLA) != 0); kodLA = value; }
        }

        [MapColumn("STAV_ZAJISTENI")]
        public int? StavZajisteniId
        {
            get { return stavZajisteniId; }
            set { mIsChanged = mIsChanged || value != stavZajisteniId; stavZajisteniId = value; }
        }

        public Ciselnik_StavZajisteni StavZajisteni
        {
            get
            {
                // The cache is checked only when an id is present. A null id returns whatever
                // object was last cached or assigned, possibly null.
                if (stavZajisteniId.HasValue)
                    if (ReferenceEquals(null, stavZajisteni) || stavZajisteni.Id != stavZajisteniId.Value)
                    {
                        stavZajisteni = NactiCiselnikovouHodnotu<Ciselnik_StavZajisteni>(stavZajisteniId, "StavZajisteni");
                    }

                return stavZajisteni;
            }
            // Assigning an object does not change stavZajisteniId, so the id remains the value
            // that governs later reads.
            set { mIsChanged = mIsChanged || value != stavZajisteni; stavZajisteni = value; }
        }


        [MapColumn("STATUS_ZAJISTENI_ID")]
        [MandatoryProperty]
        public int? StatusZajisteniId
        {
            get { return statusZajisteniId; }
            set { mIsChanged = mIsChanged || value != statusZajisteniId; statusZajisteniId = value; }
        }

        public Ciselnik_StatusZajisteni StatusZajisteni
        {
            get
            {
                // Same lazy reload rule as StavZajisteni: fetch by id when the cache is empty or
                // holds a different Id.
                if (statusZajisteniId.HasValue)
                    if (ReferenceEquals(null, statusZajisteni) || statusZajisteni.Id != statusZajisteniId.Value)
                    {
                        statusZajisteni = NactiCiselnikovouHodnotu<Ciselnik_StatusZajisteni>(statusZajisteniId, "StatusZajisteni");
                    }

                return statusZajisteni;
            }
            set { mIsChanged = mIsChanged || value != statusZajisteni; statusZajisteni = value; }
        }



        [MapColumn("ARV_CZK")]
        public decimal? ArvCZK
        {
            get { return arvCZK; }
            // The change flag is set whenever PorovnejDecimalNullable returns a non-zero result
            // for (new, old). The same rule applies to all the CZK and EUR amounts below.
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, arvCZK) != 0); arvCZK = value; }
        }

        [MapColumn("ARV_EUR")]
        public decimal? ArvEUR
        {
            get { return arvEUR; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, arvEUR) != 0); arvEUR = value; }
        }

        [MapColumn("ARV_MENA")]
        public int? ArvMenaId
        {
            get { return arvMenaId; }
            // An id equal to cNotSelectedItemId is stored as null. The flag is computed from the
            // raw value first, so assigning cNotSelectedItemId while the field is already null
            // still marks a change.
            set { mIsChanged = mIsChanged || value != arvMenaId; arvMenaId = value == cNotSelectedItemId ? null : value; }
        }

        public Ciselnik_Mena ArvMena
        {
            get { return arvMena; }
            // Independent of ArvMenaId: only internal code sets it, and the getter never loads it
            // from the id.
            internal set { arvMena = value; }
        }


        [MapColumn("RV_CZK")]
        public decimal? RvCZK
        {
            get { return rvCZK; }
            // RV amounts are stored without change tracking, unlike the ARV, NCV and HRL amounts.
            set { rvCZK = value; }
        }

        [MapColumn("RV_EUR")]
        public decimal? RvEUR
        {
            get { return rvEUR; }
            set { rvEUR = value; }
        }



        [MapColumn("NCV_CZK")]
        public decimal? NcvCZK
        {
            get { return ncvCZK; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, ncvCZK) != 0); ncvCZK = value; }
        }

        [MapColumn("NCV_EUR")]
        public decimal? NcvEUR
        {
            get { return ncvEUR; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, ncvEUR) != 0); ncvEUR = value; }
        }

        [MapColumn("NCV_MENA")]
        public int? NcvMenaId
        {
            get { return ncvMenaId; }
            // Same rule as ArvMenaId: cNotSelectedItemId becomes null after the change check.
            set { mIsChanged = mIsChanged || value != ncvMenaId; ncvMenaId = value == cNotSelectedItemId ? null : value; }
        }

        public Ciselnik_Mena NcvMena
        {
            get { return ncvMena; }
            // Like ArvMena, filled only by internal code and not derived from NcvMenaId.
            internal set { ncvMena = value; }
        }


        [MapColumn("HRL_CZK")]
        public decimal? HrlCZK
        {
            get { return hrlCZK; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, hrlCZK) != 0); hrlCZK = value; }
        }

        [MapColumn("HRL_EUR")]
        public decimal? HrlEUR
        {
            get { return hrlEUR; }
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDecimalNullable(value, hrlEUR) != 0); hrlEUR = value; }
        }

        [MapColumn("HRL_MENA")]
        public int? HrlMenaId
        {
            get { return hrlMenaId; }
            // Same rule as ArvMenaId: cNotSelectedItemId becomes null after the change check.
            set { mIsChanged = mIsChanged || value != hrlMenaId; hrlMenaId = value == cNotSelectedItemId ? null : value; }
        }

        public Ciselnik_Mena HrlMena
        {
            get { return hrlMena; }
            // Like ArvMena, filled only by internal code and not derived from HrlMenaId.
            internal set { hrlMena = value; }
        }


        [MapColumn("DISKONT_V_PROCENTECH")]
        public int? Diskont
        {
            get { return diskont; }
            // Whole number compared with lifted !=, so null to 0 counts as a change.
            set { mIsChanged = mIsChanged || value != diskont; diskont = value; }
        }

        [MapColumn("DISKONT_KZ")]
        public int? DiskontKZ
        {
            get { return diskontKZ; }
            // Same comparison rule as Diskont.
            set { mIsChanged = mIsChanged || value != diskontKZ; diskontKZ = value; }
        }

        [MapColumn]
        public string Popis
        {
            get { return popis; }
            // Uses the same PorovnejStringy rule as Nazev.
            set { mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, popis) != 0); popis = value; }
        }



        [MapColumn("UZNATELNOST_BASEL_II")]
        [MandatoryProperty]
        protected int? UznatelnostBasel2Wrap
        {
            // Untracked raw column value used by the mapping; the mandatory check is on this
            // wrapper.
            get { return uznatelnostBasel2; }
            set { uznatelnostBasel2 = value; }
        }


        public bool? UznatelnostBasel2
        {
            get { return HelperCommon.NullableIntToNullableBool(uznatelnostBasel2); }
            // Keeps three states: null stays null through both conversions, so null compared with
            // null is no change, while null compared with false is one.
            set { mIsChanged = mIsChanged || (value != HelperCommon.NullableIntToNullableBool(uznatelnostBasel2)); uznatelnostBasel2 = HelperCommon.NullableBoolToNullableInt(value); }
        }


        [MapColumn("AKTUALIZUJE")]
        public long? AktualizujeId
        {
            get { return aktualizujeId; }
            // Only internal code sets the updating user's id, and setting it does not mark a
            // change.
            internal set { aktualizujeId = value; }
        }

        public Uzivatel Aktualizuje
        {
            get { return aktualizuje; }
            protected set { aktualizuje = value; }
        }

        [MapColumn("DATUM_ZACATKU_AKTUALIZACE")]
        public DateTime? DatumZacatkuAktualizace
        {
            get { return datumZacatkuAktualizace; }
            // Internal setter with tracking, so setting the start of an update marks the record
            // changed when PorovnejDateTimeNullable returns a positive result for (new, old).
            internal set { mIsChanged = mIsChanged || (HelperCommon.PorovnejDateTimeNullable(value, datumZacatkuAktualizace)) > 0; datumZacatkuAktualizace = value; }
        }

        [MapColumn("CISLO_VERZE")]
        public int? CisloVerze
        {
            get { return cisloVerze; }
            // CisloVerze, EditovalId, DatumEditace and the history fields below have protected
            // setters without tracking, so changing them never sets mIsChanged.
            protected set { cisloVerze = value; }
        }

        [MapColumn("EDITOVAL")]
        public long? EditovalId
        {
            get { return editovalId; }
            protected set { editovalId = value; }
        }

        public Uzivatel Editoval
        {
            get 
            {
                // ReferenceEquals on a long? boxes it, and an empty nullable boxes to null, so
                // this branch runs only when aktualizujeId has a value. In that case the user is
                // fetched again on every read, and the result is the updating user rather than the
                // one in editovalId.
                if (!ReferenceEquals(aktualizujeId, null))
                {
                    editoval = NORSATIX.Isor.KartaZajisteni.Common.CommonUserDirectory.GetUser(aktualizujeId.Value);
                }
                else
                {
                    // The lifted != means a null editovalId never equals a loaded user's Id, but
                    // the inner guard then skips the fetch and keeps the cached user.
                    if (ReferenceEquals(null, editoval) || (editoval.Id != editovalId))
                    {
                        // The user is fetched only when an id exists; otherwise editoval stays
                        // null or keeps its old value.
                        if (editovalId != null) editoval = NORSATIX.Isor.KartaZajisteni.Common.CommonUserDirectory.GetUser(editovalId.Value);
                    }
                }

                return editoval;
            }
            protected set { editoval = value; }
        }

        [MapColumn("DATUM_EDITACE")]
        public DateTime? DatumEditace
        {
            get { return datumEditace; }
            protected set { datumEditace = value; }
        }

        [MapColumn("HISTORIE_PLATNOST_OD")]
        public DateTime? HistoriePlatnostOd
        {
            get { return historiePlatnostOd; }
            protected set { historiePlatnostOd = value; }
        }

        [MapColumn("HISTORIE_PLATNOST_DO")]
        public DateTime? HistoriePlatnostDo
        {
            get { return historiePlatnostDo; }
            protected set { historiePlatnostDo = value; }
        }

        [MapColumn("HISTORIE_POPIS_ZMEN")]
        public string HistoriePopisZmen
        {
            get { return historiePopisZmen; }
            protected set { historiePopisZmen = value; }
        }

        [MapColumn("HISTORIE_ULOHA")]
        public long? HistorieUlohaId
        {
            get { return historieUlohaId; }
            // Public setter without tracking, unlike most public setters in this class.
            set { historieUlohaId = value; }
        }

        public string HistorieUloha
        {
            get
            {
                // Resolved through Ciselnik_Uloha on every read and never cached, so it always
                // reflects the current historieUlohaId.
                return NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Uloha.GetKodById(historieUlohaId);
            }
        }

        #region POSKYTOVATELE

        /// <summary>
        /// Seznam poskytovatelù zajištìní
        /// </summary>
        public List<Poskytovatel> Poskytovatele
        {
            get
            {
                // Created on first read, so the getter never returns null. Assigning null only
                // resets the list, and the next read supplies a new empty one.
                if (!ReferenceEquals(null, poskytovatele))
                    return poskytovatele;
                else
                {
                    return poskytovatele = new List<Poskytovatel>();
                }
            }
            set { poskytovatele = value; }
        }

        #endregion

        #region LIMITY

        /// <summary>
        /// Limity pro zajištìní
        /// </summary>
        public List<LimitDluznik> LimityADluznici
        {
            get
            {
                // Loads only when nothing is held and Id is positive. An entity with Id 0 or less
                // gets null back. Assigning null to an existing entity makes the next read load
                // the list again.
                if (ReferenceEquals(limityADluznici, null) && Id > 0)
                    limityADluznici = DejLimityADluzniky(this.Id, null, base.CodeLanguage);

                return limityADluznici;
            }
            set { limityADluznici = value; }
        }

        #endregion
        [MapColumn("REASON_CODE")]
        public string ReasonCode
        {
            get { return _reasonCode; }
            // Plain string !=, which compares characters ordinally, unlike Nazev and KodLA.
            set { mIsChanged = mIsChanged || (value != _reasonCode); _reasonCode = value; }
        }

        [MapColumn("APPROVED_LIMIT_PCNT")]
        public decimal? ApprovedLimitPcnt
        {
            get { return _approvedLimitPcnt; }
            // Lifted decimal != compares numeric value and ignores scale, so 1.0 and 1.00 do not
            // mark a change.
            set { mIsChanged = mIsChanged || (value != _approvedLimitPcnt); _approvedLimitPcnt = value; }
        }

        [MapColumn("DRAWING_LIMIT")]
        protected int? DrawingLimitWrap
        {
            // Untracked integer for the DRAWING_LIMIT column, read and written by the mapping.
            get { return _drawingLimit; }
            set { _drawingLimit = value; }
        }

        public bool? DrawingLimit
        {
            get { return HelperCommon.NullableIntToNullableBool(_drawingLimit); }
            // Same tri-state conversion as UznatelnostBasel2: the current value is read before the
            // assignment so the comparison sees the old state.
            set { mIsChanged = mIsChanged || (value != HelperCommon.NullableIntToNullableBool(_drawingLimit)); _drawingLimit = HelperCommon.NullableBoolToNullableInt(value); }
        }

        [MapColumn("GUARANTEE_PCNT")]
        public decimal? GuaranteePcnt
        {
            get { return _guaranteePcnt; }
            // Same numeric comparison as ApprovedLimitPcnt.
            set { mIsChanged = mIsChanged || (value != _guaranteePcnt); _guaranteePcnt = value; }
        }

        [MapColumn("NUMBER_OF_GUARANTEE_AGREEMENT")]
        public decimal? NumberOfGuaranteeAgreement
        {
            get { return _numberOfGuaranteeAgreement; }
            // Held as decimal and compared by value, so different scales of the same number count
            // as equal.
            set { mIsChanged = mIsChanged || (value != _numberOfGuaranteeAgreement); _numberOfGuaranteeAgreement = value; }
        }

        [MapColumn("ZAPSANO_DO_CORE")]
        public int? zapsanoDoCoreWrap
        {
            get
            {
                // Public and untracked, so any caller can overwrite the raw value without marking
                // the entity changed.
                return zapsanoDoCore;
            }
            set
            {
                zapsanoDoCore = value;
            }
        }
        #endregion
    }


}
