/*
 * Maps three kinds of records to database tables through attribute-driven persistence:
 * LimitDluznik rows of LIMITY_DLUZNICI, and two Zajisteni subtypes, OstatniZajisteni and
 * Pohledavka, which redeclare inherited members so they can carry their own column mappings. Most
 * hand-written setters raise mIsChanged only when the new value differs, so the base class can
 * tell which entities were edited. Related partners are fetched lazily from
 * SubjectDirectoryAdapter and cached until the stored id changes. After the base load,
 * NactiZavisleObjekty fetches the related partner and clears mIsLoaded with an error when it
 * cannot be found. LimitDluznik adds cloning, rounding of its four amounts before both save paths,
 * a hand-written insert/update on an explicit DBLib, and a weighted ordering for sorting.
 */
using System;
using System.Data;
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.Common.DMS;
using Utils;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Common;
using Partner = NORSATIX.Isor.KartaZajisteni.Common.Partner;

namespace NORSATIX.Isor.KartaZajisteni.Data
{   
    /// <summary>
    /// Both the single-row mapping and the list mapping point at LIMITY_DLUZNICI with key
    /// ID_LIM_DLUZ, so lists and single loads read the same table.
    /// </summary>
    [MapTable("LIMITY_DLUZNICI", "ID_LIM_DLUZ")]
    [MapTableLoadList("LIMITY_DLUZNICI", "ID_LIM_DLUZ")]
    public class LimitDluznik : KZ_ZakladniEntitaSimple, IComparable
    {
        [MandatoryProperty()]
        [MapColumn("ZAJISTENI_ID")]
        public long? ZajisteniId
        {
            get { return zajisteniId; }
            // The flag is OR-ed, so once set it stays set; assigning null over null, or the same
            // id again, leaves it untouched.
            set { mIsChanged |= value != zajisteniId; zajisteniId = value; }
        }
        public long? zajisteniId;

        [MapColumn("ID_PROCESU")]
        [MandatoryProperty()]
        public long? IdProcesu
        {
            get { return idProcesu; }
            set { mIsChanged |= value != idProcesu; idProcesu = value; }
        }
        public long? idProcesu;
        

        /// <summary>
        /// Auto-properties like this one do not touch mIsChanged, so changing only such values does
        /// not mark the entity as changed.
        /// </summary>
        [MandatoryProperty()]
        [MapColumn("KOD_PROCESU")]
        public string KodProcesu { get; set; }

        /// <summary>
        /// No MapColumn, so it is never loaded or saved here; CompareTo calls CompareTo on it
        /// first, so it must be non-null on any instance being sorted.
        /// </summary>
        public string KodProcesuEss { get; set; }

        [MandatoryProperty()]
        [MapColumn("ID_LIMITU")]
        public long? IdLimitu { get; set; }

        [MandatoryProperty()]
        [MapColumn("LIMIT_ID_PRODUKTU")]
        public long? LimitIdProduktu { get; set; }

        [MandatoryProperty()]
        [MapColumn("LIMIT_NAZEV_PROD")]
        public string LimitNazevProduktu { get; set; }

        /// <summary>
        /// The four amount properties are passed through RoundToInt by RoundAmounts before either
        /// Save overload writes them.
        /// </summary>
        [MandatoryProperty()]
        [MapColumn("HODNOTA_CZK")]
        public decimal? HodnotaCZK { get; set; }

        [MandatoryProperty()]
        [MapColumn("HODNOTA_EUR")]
        public decimal? HodnotaEUR { get; set; }
        
        [MandatoryProperty()]
        [MapColumn("HRL_CZK")]
        public decimal? HrlCzk { get; set; }

        [MandatoryProperty()]
        [MapColumn("HRL_EUR")]
        public decimal? HrlEur { get; set; }        

        [MandatoryProperty()]
        [MapColumn("STAV_LIMITU")]
        public string StavLimitu { get; set; }

        [MandatoryProperty()]
        [MapColumn("ID_PARTNERA")]
        public long? IdPartner
        {
            get { return idPartnera; }
            set { mIsChanged |= value != idPartnera; idPartnera = value; }
        }
        public long? idPartnera;

        private Partner partner;

        /// <summary>
        /// Resolves the partner on demand: with no cached object, or a cached one whose Id differs
        /// from idPartnera, it fetches again; when idPartnera is null it returns whatever is
        /// cached, which is null if nothing was ever loaded.
        /// </summary>
        public Partner Partner
        {
            get
            {                
                if (idPartnera != null)
                {
                    // ReferenceEquals tests for null without going through any equality operator
                    // Partner may define.
                    if (object.ReferenceEquals(null, partner) || (partner.Id != idPartnera.Value))
                    {                        
                        partner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, idPartnera.Value, "KZ");                        
                        return partner;
                    }
                }
                return partner;                
            }
        }


        [MandatoryProperty()]
        [MapColumn("PLATNOST_OD")]
        public DateTime? PlatnostOd
        {
            get { return platnostOd; }
            set { mIsChanged |= value != this.platnostOd; platnostOd = value; }
        }
        private DateTime? platnostOd;

        [MapColumn("PLATNOST_DO")]
        public DateTime? PlatnostDo
        {
            get { return this.platnostDo; }
            // Unlike the plain != used by the other setters, change detection here depends on
            // HelperCommon.PorovnejDateTimeNullable returning nonzero.
            set { mIsChanged |= (HelperCommon.PorovnejDateTimeNullable(value, this.platnostDo) != 0); this.platnostDo = value; }
        }
        private DateTime? platnostDo;
        [MapColumn("LIMIT_ID")]
        public long? LimitId
        {
            get { return limitId; }
            // A different id discards the cached Limit so the next Limit read fetches the matching
            // one; assigning the same id keeps the cache.
            set
            {
                if (value != limitId)
                {
                    mIsChanged = true;
                    limit = null;
                }
                limitId = value;
            }
        }
        private long? limitId;

        [MapColumn("ESS_FOLDER_CODE")]
        public string EssFolderCode { get; set; }

        NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit limit;

        /// <summary>
        /// Loaded on first access and kept until LimitId changes; a null limitId is passed as 0. If
        /// GetForId yields null, the lookup is repeated on every access.
        /// </summary>
        public Limit Limit
        {
            get
            {
                if (limit == null)
                {
                    limit = NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit.GetForId(limitId ?? 0);
                }
                return limit;
            }
        }

        /// <summary>
        /// These values have no MapColumn and are not copied by copyProperties, so they live only
        /// on the in-memory instance that was given them.
        /// </summary>
        public string MenaKod { get; set; }
        public string Maturita { get; set; }
        public long LimitIdEss { get; set; }
        public long LimitUidEss { get; set; }
        public long? SublimitIdEss { get; set; }
        public long? SublimitUidEss { get; set; }
        public decimal? Castka { get; set; }

        /// <summary>
        /// Reads through Partner, so it throws when no partner can be resolved; CompareTo relies on
        /// it for its third key.
        /// </summary>
        public string PartnerNazevPrijmeni
        {
            get
            {
                return Partner.DisplayField;
            }
        }
        public string PartnerIcoRc
        {
            get
            {
                return Partner.IcoRc;
            }
        }

        public LimitDluznik() : base() { }
        public LimitDluznik(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) : base (db_dravidor, db, codeLanguage) { }
        public LimitDluznik(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) : base(db_dravidor, db, codeLanguage, id) { }

        /// <summary>
        /// The copy shares the source's DRAVIDOR connection, wrapper and language; the other
        /// private constructor swaps in a different DBLib_Wrapper.
        /// </summary>
        private LimitDluznik(LimitDluznik from, bool withId)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from, withId);
        }

        private LimitDluznik(LimitDluznik from, DBLib_Wrapper DbLibWrapper, bool withId)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from, withId);
        }

        /// <summary>
        /// Values go through the public setters, so any non-null copied value marks the new
        /// instance as changed. ZajisteniId, KodProcesuEss and the unmapped ESS fields are not
        /// copied, and the cached Partner and Limit are re-resolved lazily on the copy.
        /// </summary>
        private void copyProperties(LimitDluznik from, bool withId)
        {
            if (withId)
                this.Id = from.Id;

            this.IdProcesu = from.IdProcesu;
            base.IsActive = from.IsActive;
            this.KodProcesu = from.KodProcesu;
            this.IdLimitu = from.IdLimitu;
            this.LimitIdProduktu = from.LimitIdProduktu;
            this.LimitNazevProduktu = from.LimitNazevProduktu;
            this.HodnotaCZK = from.HodnotaCZK;
            this.HodnotaEUR = from.HodnotaEUR;
            this.HrlCzk = from.HrlCzk;
            this.HrlEur = from.HrlEur;
            this.StavLimitu = from.StavLimitu;
            this.IdPartner = from.IdPartner;
            this.PlatnostOd = from.PlatnostOd;
            this.PlatnostDo = from.PlatnostDo;
            this.EssFolderCode = from.EssFolderCode;
            this.LimitId = from.LimitId;
        }

        /// <summary>
        /// Runs after the base load and does nothing if that failed. idPartnera.Value throws when
        /// the loaded row has no partner id, so a loaded LimitDluznik is expected to carry one.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            if (!base.IsLoaded)
                return;

            partner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, idPartnera.Value, "KZ");
            if (object.ReferenceEquals(null, partner))
            {
                // Recording the error and clearing mIsLoaded reports the whole load as failed
                // instead of leaving an entity without its partner.
                mLastError = new Exception(String.Format("Partner (Id={0}) is not loaded.", idPartnera));
                mIsLoaded = false;
                return;
            }
        }
        public LimitDluznik Clone(long idPlace)
        {
            // This overload always keeps the Id. IdPlace is taken from the idPlace argument.
            LimitDluznik clone = new LimitDluznik(this, true);
            clone.IdPlace = idPlace;
            return clone;
        }
        /// <summary>
        /// Same values, bound to the supplied wrapper; with withId false the Id is left as the base
        /// constructor set it.
        /// </summary>
        public LimitDluznik Clone(DBLib_Wrapper dbLibWrapper, bool withId)
        {
            LimitDluznik clone = new LimitDluznik(this, dbLibWrapper, withId);            
            return clone;
        }
        public LimitDluznik Clone(bool withId)
        {
            LimitDluznik clone = new LimitDluznik(this, withId);
            return clone;
        }


        /// <summary>
        /// Rounding first means the attribute-driven base save stores the same whole amounts as the
        /// explicit-DBLib overload.
        /// </summary>
        public override long Save(long userId)
        {
            RoundAmounts();
            return base.Save(userId);
        }

        /// <summary>
        /// Writes the row with explicit SQL on the given DBLib instead of the mapping attributes:
        /// Id &gt; 0 updates, otherwise inserts. For example, with Id 0 the insert runs, the
        /// database returns say 57, Id becomes 57 and 57 is returned; a second call then updates
        /// that row and returns 0.
        /// </summary>
        public long Save(long userId, DBLib db)
        {
            RoundAmounts();
            ParameterCollection parameters = new ParameterCollection(db);
            IDbDataParameter parIdNew = null;
            string sqlPartial;
            // The update leaves ZAJISTENI_ID, PLATNOST_OD, ISACTIVE and STAV_LIMITU as they were;
            // only the listed columns, including PLATNOST_DO from platnostDo, are rewritten.
            if (this.Id > 0)
            {
                //update
                sqlPartial = @"update LIMITY_DLUZNICI SET ID_PROCESU = @IDP, KOD_PROCESU = @KPR, ID_LIMITU = @IDL, LIMIT_ID_PRODUKTU = @LIDP, LIMIT_NAZEV_PROD = @LNP, 
						HODNOTA_CZK = @VCZK, HODNOTA_EUR = @VEUR, HRL_CZK = @HCZK, HRL_EUR = @HEUR, ID_PARTNERA = @IDPA, PLATNOST_DO = @PDD, LASTMODIFIED = @NOW, LIMIT_ID = @LID, ESS_FOLDER_CODE = @EFC WHERE ID_LIM_DLUZ = @ID";

                parameters.AddLong("ID", this.Id);
                parameters.AddDateTime("PDD", this.platnostDo);
            }
            else
            {
                // An insert stores this fixed end date rather than PlatnostDo, takes PLATNOST_OD
                // from @NOW, sets ISACTIVE to 1 and STAV_LIMITU to '-', and gets its key from
                // ID_GEN.
                DateTime toDate = new DateTime(2099, 12, 31);
                //insert
                sqlPartial = @"insert into LIMITY_DLUZNICI (ID_LIM_DLUZ, ZAJISTENI_ID, ID_PROCESU, KOD_PROCESU, ID_LIMITU, LIMIT_ID_PRODUKTU, LIMIT_NAZEV_PROD, HODNOTA_CZK, HODNOTA_EUR, HRL_CZK, HRL_EUR, ID_PARTNERA, PLATNOST_OD, PLATNOST_DO, LASTMODIFIED, ISACTIVE, LIMIT_ID, ESS_FOLDER_CODE, STAV_LIMITU) 
						values (ID_GEN('LIMITY_DLUZNICI'), @IDZ, @IDP, @KPR, @IDL, @LIDP, @LNP, @VCZK, @VEUR, @HCZK, @HEUR, @IDPA, @NOW, @PDO, @NOW, 1, @LID, @EFC, '-') RETURNING ID_LIM_DLUZ INTO @ID";

                // Declared as output so the RETURNING ... INTO clause can hand the generated key
                // back after ExecuteNonQuery.
                parIdNew = parameters.AddLong("ID", null);
                parIdNew.Direction = ParameterDirection.Output;
                parameters.AddLong("IDZ", this.zajisteniId);
                parameters.AddDateTime("PDO", toDate);
            }
            // Parameters from here on are shared by both statements; ID and PDD belong only to the
            // update, IDZ and PDO only to the insert.
            parameters.AddLong("IDP", this.idProcesu);
            parameters.AddString("KPR", this.KodProcesu);
            parameters.AddLong("IDL", this.IdLimitu);
            parameters.AddLong("LIDP", this.LimitIdProduktu);
            parameters.AddString("LNP", this.LimitNazevProduktu);
            parameters.AddDecimal("VCZK", this.HodnotaCZK);
            parameters.AddDecimal("VEUR", this.HodnotaEUR);
            parameters.AddDecimal("HCZK", this.HrlCzk);
            parameters.AddDecimal("HEUR", this.HrlEur);
            // One timestamp feeds every @NOW, so on insert LASTMODIFIED and PLATNOST_OD get the
            // identical value.
            parameters.AddDateTime("NOW", DateTime.Now);
            parameters.AddLong("IDPA", this.idPartnera);
            parameters.AddLong("LID", this.limitId);
            parameters.AddString("EFC", this.EssFolderCode);

            db.ExecuteNonQuery(sqlPartial, parameters);

            if (parIdNew != null)
            {
                // Storing the generated key makes later Save calls on this instance take the
                // update branch.
                this.Id = Convert.ToInt64(parIdNew.Value);
            }
            
            return ((parIdNew != null) ? Convert.ToInt64(parIdNew.Value) : 0);
        }


        /// <summary>
        /// Each amount is passed through RoundToInt and written back through its setter, so the
        /// stored values match what is saved.
        /// </summary>
        private void RoundAmounts()
        {
            HodnotaCZK = HodnotaCZK.RoundToInt();
            HodnotaEUR = HodnotaEUR.RoundToInt();
            HrlCzk = HrlCzk.RoundToInt();
            HrlEur = HrlEur.RoundToInt();
        }

        /// <summary>
        /// Orders by KodProcesuEss, then KodProcesu, then partner display name by weighting the
        /// three results 100, 10 and 1. When each comparison yields -1, 0 or 1, equal
        /// KodProcesuEss, a KodProcesu result of -1 and a name result of 1 give -10 + 1 = -9, so
        /// this instance sorts first. Anything that is not a LimitDluznik, null included, throws
        /// ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is LimitDluznik)
            {
                LimitDluznik limitDluznik = (LimitDluznik)obj;
                int statusCompare = this.KodProcesuEss.CompareTo(limitDluznik.KodProcesuEss);
                int procesCompare = this.KodProcesu.CompareTo(limitDluznik.KodProcesu);
                int dluznikCompare = this.PartnerNazevPrijmeni.CompareTo(limitDluznik.PartnerNazevPrijmeni);
                return statusCompare * 100 + procesCompare * 10 + dluznikCompare;
            }
            throw new ArgumentException("Object is not a LimitDluznik.");
        }
    }


    /// <summary>
    /// Single rows map to ZAJISTENI_OSTATNI while lists are loaded from ZAJISTENI_OSTATNI_VW, both
    /// keyed by ID_ZAJISTENI.
    /// </summary>
    [MapTable("ZAJISTENI_OSTATNI", "ID_ZAJISTENI")]
    [MapTableLoadList("ZAJISTENI_OSTATNI_VW", "ID_ZAJISTENI")]
    public class OstatniZajisteni : Zajisteni
    {

        /// <summary>
        /// Redeclared with new only to attach MapColumn("ISACTIVE") and MandatoryProperty at this
        /// level; storage stays in the base member.
        /// </summary>
        [MandatoryProperty()]
        [MapColumn("ISACTIVE")]
        protected new int IsActiveWrap
        {
            get
            {
                return base.IsActiveWrap;
            }
            set
            {
                base.IsActiveWrap = value;
            }
        }
        /// <summary>
        /// Pass-through to the base flag; it hides the inherited member while keeping the same
        /// state.
        /// </summary>
        public new bool IsActive
        {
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
        /// Redeclared to map LASTMODIFIED; the setter stays protected so only the class hierarchy
        /// can change it.
        /// </summary>
        [MapColumn("LASTMODIFIED")]
        public new DateTime LastModified
        {
            get
            {
                return base.LastModified;
            }
            protected set
            {
                base.LastModified = value;
            }
        }

        [MapColumn("DATUM_UZAVRENI")]
        public DateTime? DatumUzavreni
        {
            get
            {
                return datumUzavreni;
            }
            set
            {
                // Compared with != here, whereas Pohledavka checks the same column through
                // PorovnejDateTimeNullable.
                mIsChanged |= value != datumUzavreni;
                datumUzavreni = value;
            }
        }
        private DateTime? datumUzavreni;

        [MapColumn("DATUM_UKONCENI")]
        public DateTime? DatumUkonceni
        {
            get
            {
                return datumUkonceni;
            }
            set
            {
                mIsChanged |= value != datumUkonceni;
                datumUkonceni = value;
            }
        }
        private DateTime? datumUkonceni;



        [MapColumn("PLATNOST_ZARUKY_DO")]
        public DateTime? PlatnostZarukyDo
        {
            get { return this.platnostZarukyDo; }
            set { mIsChanged |= (HelperCommon.PorovnejDateTimeNullable(value, this.platnostZarukyDo) != 0); this.platnostZarukyDo = value; }
        }
        private DateTime? platnostZarukyDo;

        [MapColumn("ZAPSANO_V_REGISTRU")]
        public int? ZapsanoVRegistru
        {
            get { return zapsanoVRegistru; }
            set { mIsChanged |= value != zapsanoVRegistru; zapsanoVRegistru = value; }
        }
        private int? zapsanoVRegistru;

        [MapColumn("CISLO_UCTU_CDCP")]
        public string CisloUctuCDCP
        {
            get { return cisloUctuCDCP; }
            set
            {
                // Change detection relies on HelperCommon.PorovnejStringy returning nonzero rather
                // than on !=.
                mIsChanged |= (HelperCommon.PorovnejStringy(value, cisloUctuCDCP) != 0);
                cisloUctuCDCP = value;
            }
        }
        private string cisloUctuCDCP;

        public OstatniZajisteni() : base() { }

        public OstatniZajisteni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        public OstatniZajisteni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }
        
        public OstatniZajisteni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {

        }

        /// <summary>
        /// Lets code in this assembly build an OstatniZajisteni from an existing Zajisteni through
        /// the base conversion constructor.
        /// </summary>
        internal OstatniZajisteni(Zajisteni from)
            : base(from) { }
                
    }



    /// <summary>
    /// Lists come from POHLEDAVKA_VW and single rows from POHLEDAVKA, both keyed by ID_ZAJISTENI.
    /// </summary>
    [MapTableLoadList("POHLEDAVKA_VW", "ID_ZAJISTENI")]
    [MapTable("POHLEDAVKA", "ID_ZAJISTENI")]
    public class Pohledavka : Zajisteni
    {
       
        /// <summary>
        /// Same redeclaration pattern as in OstatniZajisteni, placing the ISACTIVE mapping on this
        /// type.
        /// </summary>
        [MandatoryProperty()]
        [MapColumn("ISACTIVE")]
        protected new int IsActiveWrap
        {
            get
            {
                return base.IsActiveWrap;
            }
            set
            {
                base.IsActiveWrap = value;
            }
        }
        public new bool IsActive
        {
            get
            {
                return base.IsActive;
            }
            set
            {
                base.IsActive = value;
            }
        }


        [MapColumn("LASTMODIFIED")]
        public new DateTime LastModified
        {
            get
            {
                return base.LastModified;
            }
            protected set
            {
                base.LastModified = value;
            }
        }
       

        [MapColumn("ID_ODBERATEL_PARTNER")]
        public long? OdberatelPartnerId
        {
            get
            {
                return odberatelPartnerId;
            }
            set
            {
                mIsChanged |= value != odberatelPartnerId;
                odberatelPartnerId = value;
            }
        }
        private long? odberatelPartnerId;

        private Partner odberatelPartner;

        /// <summary>
        /// Same lazy lookup as LimitDluznik.Partner: it refetches when nothing is cached or the
        /// cached Id differs from odberatelPartnerId, and with a null id it returns the cached
        /// value unchanged.
        /// </summary>
        public Partner OdberatelPartner
        {
            get
            {
                if (odberatelPartnerId != null)
                {
                    if (object.ReferenceEquals(null, odberatelPartner) || (odberatelPartner.Id != odberatelPartnerId.Value))
                    {
                        odberatelPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, odberatelPartnerId.Value, "KZ");
                        return odberatelPartner;
                    }
                }
                return odberatelPartner;
            }
        }

        [MapColumn("DATUM_UZAVRENI")]
        public DateTime? DatumUzavreni
        {
            get { return this.datumUzavreni; }
            set { mIsChanged |= (HelperCommon.PorovnejDateTimeNullable(value, this.datumUzavreni) != 0); this.datumUzavreni = value; }
        }
        private DateTime? datumUzavreni;

        [MapColumn("DATUM_UKONCENI")]
        public DateTime? DatumUkonceni
        {
            get { return this.datumUkonceni; }
            set { mIsChanged |= (HelperCommon.PorovnejDateTimeNullable(value, this.datumUkonceni) != 0); this.datumUkonceni = value; }
        }
        private DateTime? datumUkonceni;
                

        [MapColumn("ZAPSANO_V_REGISTRU")]
        public int? ZapsanoVRegistru
        {
            get { return this.zapsanoVRegistru; }
            set { mIsChanged |= value != this.zapsanoVRegistru; this.zapsanoVRegistru = value; }
        }
        private int? zapsanoVRegistru;

        [MapColumn("EVIDENCE_V_RIS")]
        public int? EvidenceVRIS
        {
            get { return this.evidenceVRIS; }
            set { mIsChanged |= value != this.evidenceVRIS; this.evidenceVRIS = value; }
        }
        private int? evidenceVRIS;
        
        /// <summary>
        /// Private, so only code inside Pohledavka can create an instance without connections;
        /// every other constructor needs DBLib, wrapper and language.
        /// </summary>
        private Pohledavka() : base()
        {
        }

        public Pohledavka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) 
            : base(db_dravidor, db, codeLanguage) 
        { 
        }

        public Pohledavka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) 
            : base(db_dravidor, db, codeLanguage, id) 
        { 
        }

        public Pohledavka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {

        }

        internal Pohledavka(Zajisteni from)
            : base(from) { }

        /// <summary>
        /// Lets code in this assembly convert a Zajisteni while binding it to a different
        /// DBLib_Wrapper.
        /// </summary>
        internal Pohledavka(Zajisteni from, DBLib_Wrapper DbLibWrapper)
            : base(from, DbLibWrapper) { }


        /// <summary>
        /// Unlike LimitDluznik, the partner here is optional: a null odberatelPartnerId leaves the
        /// load successful, and only a set id that resolves to nothing marks it failed.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            if (!base.IsLoaded)
                return;

            if (odberatelPartnerId != null)
            {
                odberatelPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, odberatelPartnerId.Value, "KZ");
                if (object.ReferenceEquals(null, odberatelPartner))
                {
                    mLastError = new Exception(String.Format("OdberatelPartner (Id={0}) is not loaded.", odberatelPartnerId.Value));
                    mIsLoaded = false;
                    return;
                }
            }
        }


    }


    public class PohledavkaEX : Pohledavka
    {
        /// <summary>
        /// Redeclares Id as a read-only getter over mID and attaches a MapColumn with no explicit
        /// column name.
        /// </summary>
        [MapColumn()]
        public override long Id
        {
            get
            {
                return mID;                
            }            
        }
        /// <summary>
        /// Both constructors just forward to Pohledavka; the class adds nothing beyond the Id
        /// override.
        /// </summary>
        public PohledavkaEX(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }


        public PohledavkaEX(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        { }        
    }
    
}
