/*
 * Holds the account-based part of a collateral record on top of Zajisteni, mapped to
 * FIN_ZAJISTENI_UCET, with each public setter raising the shared mIsChanged flag on a real change.
 * The issuing bank id is read according to the bank type. NactiZavisleObjekty resolves it in the
 * Czech bank list or the RBG list, or as a partner for the non-resident type, and marks the record
 * not loaded when the bank type or a required bank id is missing. For all types except payout
 * without bank participation, Validate requires the account number, amount, currency and bank
 * type. For that one type, it requires only the co-participation value.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// List loads use the FIN_ZAJISTENI_UCET_VW view and the record itself maps to
    /// FIN_ZAJISTENI_UCET, both keyed by ID_ZAJISTENI; unlike the securities class, this one
    /// carries no Serializable attribute.
    /// </summary>
    [MapTableLoadListAttribute("FIN_ZAJISTENI_UCET_VW", "ID_ZAJISTENI")]
    [MapTableAttribute("FIN_ZAJISTENI_UCET", "ID_ZAJISTENI")]
    public class FinancniZajisteniUcet : Zajisteni
    {
        #region Private members

        private DateTime? datumUzavreni; // volitelná hodnota; Typ: Date
        private DateTime? datumUkonceni; // volitelná hodnota; Typ: Date
        private long? vydavajiciBankaId; // Ciselnik_Ceske_Banky nebo Ciselnik_Banky_RBG nebo Partner
        /// <summary>
        /// Two caches for the same id: vydavajiciBankaPartner serves the non-resident partner type
        /// and vydavajiciBanka the Czech and RBG code lists; one load fills at most one of them.
        /// </summary>
        private Partner vydavajiciBankaPartner;
        private ZakladniCiselnikKPP vydavajiciBanka;
        private decimal? castka; // volitelná hodnota; Typ: Bigdecimal
        private string cisloUctu; // volitelná hodnota; Typ: String
        /// <summary>
        /// Non-nullable int behind the bool SyndikovaneFinancovani property, so the record never
        /// holds an unknown value for it.
        /// </summary>
        private int syndikovaneFinancovani;  // Typ: Integer
        private int? menaId; // volitelná hodnota; Typ: Ciselnik_Mena; Navigabilni property
        private Ciselnik_Mena mena;
        private int? spoluucast; // volitelná hodnota; Typ: Integer
        private int? typBankyId; // Typ: Ciselnik_TypBanky; Navigabilni property
        private Ciselnik_TypBanky typBanky;
        private int? zapsanoVRegistru; // volitelná hodnota; Typ: Integer

        #endregion Private members

        #region Public properties

        /// <summary>
        /// Re-declared with new only to place the ISACTIVE mapping and the mandatory flag on this
        /// class; reads and writes go straight to the base.
        /// </summary>
        [MapColumnAttribute("ISACTIVE"), MandatoryProperty()]
        protected new int IsActiveWrap
        {
            get { return base.IsActiveWrap; }
            set { base.IsActiveWrap = value; }
        }

        public new bool IsActive
        {
            get { return base.IsActive; }
            set { base.IsActive = value; }
        }

        /// <summary>
        /// Same pass-through for LASTMODIFIED, with the setter kept protected.
        /// </summary>
        [MapColumnAttribute("LASTMODIFIED")]
        public new DateTime LastModified
        {
            get { return base.LastModified; }
            protected set { base.LastModified = value; }
        }

        [MapColumnAttribute("DATUM_UZAVRENI")]
        public DateTime? DatumUzavreni
        {
            get { return datumUzavreni; }
            set
            {
                // The flag is sticky: once set by any setter it stays true, even if a field is
                // later set back to its old value.
                mIsChanged = mIsChanged || (HelperCommon.PorovnejDateTimeNullable(value, datumUzavreni) != 0);
                datumUzavreni = value;
            }
        }

        [MapColumnAttribute("DATUM_UKONCENI")]
        public DateTime? DatumUkonceni
        {
            get { return datumUkonceni; }
            set
            {
                mIsChanged = mIsChanged || (HelperCommon.PorovnejDateTimeNullable(value, datumUkonceni) != 0);
                datumUkonceni = value;
            }
        }

        /// <summary>
        /// Setting a different value raises mIsChanged.
        /// </summary>
        [MandatoryProperty()]
        [MapColumnAttribute("BANKA_ID")]
        public long? VydavajiciBankaId
        {
            get { return vydavajiciBankaId; }
            set
            {
                mIsChanged = mIsChanged || !(value == vydavajiciBankaId);
                vydavajiciBankaId = value;
            }
        }

        public Partner VydavajiciBankaPartner
        {
            get
            {
                try
                {
                    // The partner is fetched only when the bank type is the non-resident partner
                    // type and an id is set; for any other bank type, the cached field is returned
                    // unchanged.
                    if (typBankyId.HasValue && typBankyId == (int)KartaZajisteni.Common.TypBanky.NEREZIDENTNI_BANKA_PARTNER_SDP && vydavajiciBankaId.HasValue)
                    {
                        // Reloads when nothing is cached or the cached partner's Id differs from
                        // vydavajiciBankaId, so a changed id is picked up on the next read.
                        if (Object.ReferenceEquals(null, vydavajiciBankaPartner) || vydavajiciBankaPartner.Id != vydavajiciBankaId.Value)
                        {
                            vydavajiciBankaPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vydavajiciBankaId.Value, "KZ");
                        }
                    }
                }
                catch (Exception)
                {
                    // Any lookup failure is swallowed and yields null, so callers get a null
                    // partner rather than an exception.
                    vydavajiciBankaPartner = null;
                }
                return vydavajiciBankaPartner;
            }
        }

        public ZakladniCiselnikKPP VydavajiciBanka
        {
            get { return vydavajiciBanka; }
        }

        [MapColumnAttribute("CASTKA")]
        public decimal? Castka
        {
            get { return castka; }
            set
            {
                mIsChanged = mIsChanged || !(value == castka);
                castka = value;
            }
        }

        [MapColumnAttribute("CISLO_UCTU")]
        public string CisloUctu
        {
            get { return cisloUctu; }
            set
            {
                mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, cisloUctu) != 0);
                cisloUctu = value;
            }
        }

        /// <summary>
        /// The mapping attribute sits on the bool property itself, while storage stays an int
        /// converted through HelperCommon.IntToBool and BoolToInt.
        /// </summary>
        [MapColumnAttribute("SYNDIKOVANEFINANCOVANI")]
        public bool SyndikovaneFinancovani
        {
            get { return HelperCommon.IntToBool(syndikovaneFinancovani); }
            set
            {
                // The change check compares bools, so the stored int is converted before
                // comparing.
                mIsChanged = mIsChanged || !(value == HelperCommon.IntToBool(syndikovaneFinancovani));
                syndikovaneFinancovani = HelperCommon.BoolToInt(value);
            }
        }

        [MapColumnAttribute("MENA")]
        public int? MenaId
        {
            get { return menaId; }
            set
            {
                mIsChanged = mIsChanged || !(value == menaId);
                menaId = value;
            }
        }

        public Ciselnik_Mena Mena
        {
            get { return mena; }
            // Internal setter: only code in this assembly can attach a currency object besides the
            // one NactiZavisleObjekty builds.
            internal set
            {
                mena = value;
            }
        }

        [MapColumnAttribute("SPOLUUCAST_PERC")]
        public int? Spoluucast
        {
            get { return spoluucast; }
            set
            {
                mIsChanged = mIsChanged || !(value == spoluucast);
                spoluucast = value;
            }
        }

        [MandatoryProperty()]
        [MapColumnAttribute("TYP_BANKY")]
        public int? TypBankyId
        {
            get { return typBankyId; }
            set
            {
                mIsChanged = mIsChanged || !(value == typBankyId);
                // Changing the bank type here does not rebuild TypBanky or VydavajiciBanka; those
                // are refreshed only by NactiZavisleObjekty.
                typBankyId = value;
            }
        }

        public Ciselnik_TypBanky TypBanky
        {
            get { return typBanky; }
        }

        [MapColumnAttribute("ZAPSANO_V_REGISTRU")]
        public int? ZapsanoVRegistru
        {
            get { return zapsanoVRegistru; }
            set
            {
                mIsChanged = mIsChanged || !(value == zapsanoVRegistru);
                zapsanoVRegistru = value;
            }
        }

        #endregion Public properties

        #region Constructors

        public FinancniZajisteniUcet() : base()
        {
        }

        //Main constuctor
        public FinancniZajisteniUcet(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        // Load existing
        public FinancniZajisteniUcet(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        // Load existing
        public FinancniZajisteniUcet(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }


        internal FinancniZajisteniUcet(Zajisteni from)
            : base(from)
        {
        }

        #endregion Constructors

        #region Overrided methods

        protected override void NactiZavisleObjekty()
        {
            // The base load runs first; if it left the record not loaded, no dependent objects are
            // fetched.
            base.NactiZavisleObjekty();
            if (!IsLoaded)
            {
                return;
            }
            // Currency is optional on load; without menaId the mena field keeps whatever it held
            // before.
            if (menaId.HasValue)
            {
                mena = new Ciselnik_Mena(DbLibWrapper, CodeLanguage, menaId.Value);
            }

            // The bank type is required for loading: without it, the else branch records an error
            // and clears mIsLoaded.
            if (typBankyId.HasValue)
            {
                typBanky = new Ciselnik_TypBanky(DbLibWrapper, CodeLanguage, typBankyId.Value);

                // The switch uses the loaded code-list object's Id cast to the TypBanky enum; any
                // type outside the three handled cases leaves both bank fields untouched.
                switch ((TypBanky)typBanky.Id)
                {
                    case KartaZajisteni.Common.TypBanky.CESKA_BANKA:
                    case KartaZajisteni.Common.TypBanky.RBG:
                        // For Czech and RBG banks the bank id is required; a missing one ends the
                        // load at once with an error.
                        if (!vydavajiciBankaId.HasValue)
                        {
                            mLastError = new Exception("vydavajiciBankaId is not defined.");
                            mIsLoaded = false;
                            return;
                        }

                        ZakladniCiselnikVydavajiciBanka nova_vydavajiciBanka;
                        // For example, typBanky.Id equal to RBG builds a Ciselnik_Banky_RBG, while
                        // CESKA_BANKA takes the else branch and builds a Ciselnik_Ceske_Banky,
                        // both from vydavajiciBankaId.
                        if (typBanky.Id == (long)KartaZajisteni.Common.TypBanky.RBG)
                        {
                            nova_vydavajiciBanka = new Ciselnik_Banky_RBG(DbLibWrapper, CodeLanguage, vydavajiciBankaId.Value);
                        }
                        else
                        {
                            nova_vydavajiciBanka = new Ciselnik_Ceske_Banky(DbLibWrapper, CodeLanguage, vydavajiciBankaId.Value);
                        }
                        // Only an entry that reports IsLoaded replaces vydavajiciBanka; otherwise
                        // the previous value stays and the record is marked not loaded.
                        if (nova_vydavajiciBanka.IsLoaded)
                        {
                            vydavajiciBanka = nova_vydavajiciBanka;
                        }
                        else
                        {
                            mLastError = new Exception(string.Format("VydavajiciBanka (Id={0}) is not loaded.", vydavajiciBankaId.Value));
                            mIsLoaded = false;
                        }
                        break;

                    // For the non-resident partner type, a failed lookup is swallowed and leaves
                    // the partner null without marking the record as not loaded.
                    case KartaZajisteni.Common.TypBanky.NEREZIDENTNI_BANKA_PARTNER_SDP:
                        try
                        {
                            vydavajiciBankaPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vydavajiciBankaId.Value, "KZ");
                        }
                        catch (Exception)
                        {
                            vydavajiciBankaPartner = null;
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                mLastError = new Exception("typBankyId is not defined.");
                mIsLoaded = false;
            }
        }

        public override void Validate()
        {
            // Base checks run first; the checks below only clear IsValid and never restore it.
            base.Validate();

            // The account fields are required for every type except
            // ZAJISTENI_VYPLACENI_BEZ_UCASTI_BANKY; a null TypZajisteniId compares unequal, so it
            // gets these checks too.
            if (!(TypZajisteniId == (int)Ciselnik_TypZajisteni.TypZajisteni.ZAJISTENI_VYPLACENI_BEZ_UCASTI_BANKY) || !TypZajisteniId.HasValue)
            {
                if (string.IsNullOrEmpty(cisloUctu))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Číslo účtu");
                }
                if (!(castka.HasValue))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Částka");
                }
                if (!(menaId.HasValue) || menaId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Měna");
                }
                if (!(typBankyId.HasValue) || typBankyId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Typ banky");
                }
            }
            // Only for that excluded type is the co-participation required, and a null
            // TypZajisteniId skips this check. For example, a payout-type record with spoluucast
            // set but no account number passes both blocks.
            if (TypZajisteniId == (int)Ciselnik_TypZajisteni.TypZajisteni.ZAJISTENI_VYPLACENI_BEZ_UCASTI_BANKY && !spoluucast.HasValue)
            {
                IsValid = false;
                AddMandatoryMemberNotDefinedToValidationInfo("Spoluúčast");
            }
        }

        #endregion Overrided methods
    }
}
