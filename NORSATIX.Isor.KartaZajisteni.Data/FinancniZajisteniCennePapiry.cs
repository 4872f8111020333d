/*
 * Holds the securities-specific part of a collateral record on top of Zajisteni, with its
 * properties mapped to FIN_ZAJISTENI_CP columns. Each public setter raises the shared mIsChanged
 * flag when the new value differs from the stored one. After the base class loads a record,
 * NactiZavisleObjekty fills in the issuer partner. For every collateral type except the repo card,
 * it also builds the share kind, form, shape and currency code-list objects from the stored ids.
 * Validate runs after the base checks and, for those same non-repo types, clears IsValid and adds
 * a mandatory-field message for each required value that is missing or still set to
 * cNotSelectedItemId.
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
    /// The class maps to FIN_ZAJISTENI_CP keyed by ID_ZAJISTENI, while the load-list attribute
    /// points list loading at the FIN_ZAJISTENI_CP_VW view with the same key; Serializable lets
    /// instances go through the standard .NET serializers.
    /// </summary>
    [MapTableAttribute("FIN_ZAJISTENI_CP", "ID_ZAJISTENI")]
    [MapTableLoadListAttribute("FIN_ZAJISTENI_CP_VW", "ID_ZAJISTENI")]
    [Serializable()]
    public class FinancniZajisteniCennePapiry : Zajisteni
    {
        #region Private members

        private DateTime? datumUzavreni; // volitelná hodnota; Typ: Date
        private DateTime? datumUkonceni; // volitelná hodnota; Typ: Date
        /// <summary>
        /// The DruhAkciiId setter turns cNotSelectedItemId into null before storing it here;
        /// druhAkcii itself is filled only by NactiZavisleObjekty.
        /// </summary>
        private int? druhAkciiId; // volitelná hodnota; Typ: Ciselnik_DruhAkcii; Navigabilni property
        private Ciselnik_DruhAkcii druhAkcii;
        private long? emitentId;
        /// <summary>
        /// Cache for the issuer partner, filled on load and refreshed by the Emitent getter when
        /// emitentId points to a different partner.
        /// </summary>
        private Partner emitent;
        private int? formaId; // volitelná hodnota; Typ: Ciselnik_FormaCennehoPapiru; Navigabilni property
        private Ciselnik_FormaCennehoPapiru forma;
        private string isin; // volitelná hodnota; Typ: String
        private int? menaId; // volitelná hodnota; Typ: Ciselnik_Mena; Navigabilni property
        private Ciselnik_Mena mena;
        private decimal? nominalniHodnotaJedneAkcie; // volitelná hodnota; Typ: Bigdecimal
        /// <summary>
        /// Raw int value behind the bool? Obchodovatelnost property; the OBCHODOVATELNOST column is
        /// mapped through ObchodovatelnostIdWrap, not through the public property.
        /// </summary>
        private int? obchodovatelnostId; // volitelná hodnota; Typ: Integer
        private string obchodovatelnostPodrobnosti; // volitelná hodnota; Typ: String
        private int? pocetZastavenychAkcii; // volitelná hodnota; Typ: Integer
        private int? podobaId; // volitelná hodnota; Typ: Ciselnik_PodobaCennehoPapiru; Navigabilni property
        private Ciselnik_PodobaCennehoPapiru podoba;
        private int? zapsanoVRegistru; // volitelná hodnota; Typ: Integer

        #endregion Private members

        #region Public properties

        /// <summary>
        /// Re-declared with new only to place the ISACTIVE mapping and the mandatory flag on this
        /// class; reads and writes go straight to the base property.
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
        /// Same pass-through for LASTMODIFIED; the setter stays protected, so outside callers can
        /// only read the timestamp.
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
                // The flag is sticky: once any setter has seen a different value it stays true, so
                // setting a field back to its old value does not clear it. A nonzero result from
                // PorovnejDateTimeNullable counts as a change.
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

        [MapColumnAttribute("DRUH_AKCII")]
        public int? DruhAkciiId
        {
            get { return druhAkciiId; }
            set
            {
                // The change check uses the raw value, and only then is cNotSelectedItemId stored
                // as null; for example, with druhAkciiId null and value equal to
                // cNotSelectedItemId, mIsChanged becomes true and the field stays null.
                mIsChanged = mIsChanged || !(value == druhAkciiId);
                druhAkciiId = (value == cNotSelectedItemId) ? null : value;
            }
        }

        public Ciselnik_DruhAkcii DruhAkcii
        {
            get { return druhAkcii; }
        }

        [MandatoryProperty()]
        [MapColumnAttribute("ID_EMITENT_PARTNER")]
        public long? EmitentId
        {
            get { return emitentId; }
            set
            {
                mIsChanged = mIsChanged || !(value == emitentId);
                emitentId = value;
            }
        }

        public Partner Emitent
        {
            get
            {
                if (emitentId.HasValue)
                {
                    // Reloads only when nothing is cached or the cached partner's Id differs from
                    // emitentId, so changing EmitentId makes the next read fetch the new issuer;
                    // with no emitentId the cached object, if any, is returned as it is.
                    if (Object.ReferenceEquals(null, emitent) || emitent.Id != emitentId.Value)
                    {
                        emitent = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, emitentId.Value, "KZ");
                    }
                }
                return emitent;
            }
        }

        [MapColumnAttribute("FORMA")]
        public int? FormaId
        {
            get { return formaId; }
            set
            {
                mIsChanged = mIsChanged || !(value == formaId);
                // Same not-selected-to-null conversion as DruhAkciiId.
                formaId = (value == cNotSelectedItemId) ? null : value;
            }
        }

        public Ciselnik_FormaCennehoPapiru Forma
        {
            get { return forma; }
        }

        [MapColumnAttribute("ISIN")]
        public string Isin
        {
            get { return isin; }
            set
            {
                // Strings are compared through HelperCommon.PorovnejStringy; a nonzero result
                // counts as a change.
                mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, isin) != 0);
                isin = value;
            }
        }

        [MapColumnAttribute("MENA")]
        public int? MenaId
        {
            get { return menaId; }
            set
            {
                mIsChanged = mIsChanged || !(value == menaId);
                // Unlike DruhAkciiId and FormaId, cNotSelectedItemId is stored as is here;
                // Validate treats it the same as null.
                menaId = value;
            }
        }

        public Ciselnik_Mena Mena
        {
            get { return mena; }
            // The setter is internal, so only code in this assembly can attach a currency object
            // other than the one NactiZavisleObjekty builds.
            internal set
            {
                mena = value;
            }
        }

        [MapColumnAttribute("NOMIN_HODN_1_AKCIE")]
        public decimal? NominalniHodnotaJedneAkcie
        {
            get { return nominalniHodnotaJedneAkcie; }
            set
            {
                mIsChanged = mIsChanged || !(value == nominalniHodnotaJedneAkcie);
                nominalniHodnotaJedneAkcie = value;
            }
        }

        [MapColumnAttribute("OBCHODOVATELNOST")]
        protected int? ObchodovatelnostIdWrap
        {
            get { return obchodovatelnostId; }
            set
            {
                // This setter does not touch mIsChanged, so values written through the mapped
                // wrapper do not mark the record as changed.
                obchodovatelnostId = value;
            }
        }

        public bool? Obchodovatelnost
        {
            get { return HelperCommon.NullableIntToNullableBool(obchodovatelnostId); }
            set
            {
                // The comparison runs on the converted bool? values, and the new value is stored
                // back as int? through HelperCommon.NullableBoolToNullableInt.
                mIsChanged = mIsChanged || !(value == HelperCommon.NullableIntToNullableBool(obchodovatelnostId));
                obchodovatelnostId = HelperCommon.NullableBoolToNullableInt(value);
            }
        }

        [MapColumnAttribute("OBCHODOVATELNOST_PODR")]
        public string ObchodovatelnostPodrobnosti
        {
            get { return obchodovatelnostPodrobnosti; }
            set
            {
                mIsChanged = mIsChanged || (HelperCommon.PorovnejStringy(value, obchodovatelnostPodrobnosti) != 0);
                obchodovatelnostPodrobnosti = value;
            }
        }

        [MapColumnAttribute("POCET_ZASTAVENYCH_AKCII")]
        public int? PocetZastavenychAkcii
        {
            get { return pocetZastavenychAkcii; }
            set
            {
                mIsChanged = mIsChanged || !(value == pocetZastavenychAkcii);
                pocetZastavenychAkcii = value;
            }
        }

        [MapColumnAttribute("PODOBA")]
        public int? PodobaId
        {
            get { return podobaId; }
            set
            {
                mIsChanged = mIsChanged || !(value == podobaId);
                // Stored as given, including cNotSelectedItemId, which Validate rejects.
                podobaId = value;
            }
        }

        public Ciselnik_PodobaCennehoPapiru Podoba
        {
            get { return podoba; }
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

        public FinancniZajisteniCennePapiry() : base()
        {
        }

        //Main constuctor
        public FinancniZajisteniCennePapiry(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        // Load existing
        public FinancniZajisteniCennePapiry(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        // Load existing
        public FinancniZajisteniCennePapiry(DBLib db_dravidor, DBLib_Wrapper db, String codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }

        /// <summary>
        /// Builds this subtype from an existing Zajisteni through the matching base constructor;
        /// only code in this assembly can call it.
        /// </summary>
        internal FinancniZajisteniCennePapiry(Zajisteni from)
            : base(from)
        {
        }

        #endregion Constructors

        #region Overrided methods

        protected override void NactiZavisleObjekty()
        {
            // The base load runs first so this class's own columns and IsLoaded are set; if that
            // load failed, no dependent objects are fetched.
            base.NactiZavisleObjekty();
            if (!IsLoaded)
            {
                return;
            }

            // The issuer is fetched from emitentId without a HasValue check; a missing partner
            // records mLastError and clears mIsLoaded, but the code-list loading below still runs.
            emitent = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, emitentId.Value, "KZ");
            if (Object.ReferenceEquals(null, emitent))
            {
                mLastError = new Exception(string.Format("Emitent (Id={0}) is not loaded.", emitentId.Value));
                mIsLoaded = false;
            }

            // The block runs for every collateral type except the repo card, and a null
            // typZajisteniId compares unequal and enters it too. Each code-list object is built
            // from the Value of the same ids that Validate requires for these types.
            if (!(typZajisteniId == (int)Ciselnik_TypZajisteni.TypZajisteni.ZAJISTENI_REPO_KARTA) || !typZajisteniId.HasValue)
            {
                druhAkcii = new Ciselnik_DruhAkcii(DbLibWrapper, CodeLanguage, druhAkciiId.Value);
                forma = new Ciselnik_FormaCennehoPapiru(DbLibWrapper, CodeLanguage, formaId.Value);
                podoba = new Ciselnik_PodobaCennehoPapiru(DbLibWrapper, CodeLanguage, podobaId.Value);
                mena = new Ciselnik_Mena(DbLibWrapper, CodeLanguage, menaId.Value);
            }
        }

        public override void Validate()
        {
            // Base checks run first; the checks below only clear IsValid and append messages and
            // never set it back to true, so a base failure stands.
            base.Validate();

            // Same type filter as NactiZavisleObjekty: for the repo card type none of these fields
            // are required.
            if (!(TypZajisteniId == (int)Ciselnik_TypZajisteni.TypZajisteni.ZAJISTENI_REPO_KARTA) || !TypZajisteniId.HasValue)
            {
                if (!(obchodovatelnostId.HasValue))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Obchodovatelnost");
                }
                if (string.IsNullOrEmpty(obchodovatelnostPodrobnosti))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Obchodovatelnost - podrobnosti");
                }
                // A code-list id counts as missing when it is null or equal to cNotSelectedItemId.
                if (!(druhAkciiId.HasValue) || druhAkciiId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Druh akcií");
                }
                if (!(podobaId.HasValue) || podobaId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Podoba cenného papíru");
                }
                if (!(formaId.HasValue) || formaId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Forma cenného papíru");
                }
                // ISIN is optional when TypZajisteniUI is ZAJISTENI_VOPAK; for any other UI type a
                // null or empty ISIN fails.
                if (string.IsNullOrEmpty(isin) && (TypZajisteniUI != SkupinyZajisteni_Typy.ZAJISTENI_VOPAK))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("ISIN");
                }
                if (!(nominalniHodnotaJedneAkcie.HasValue))
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Nominalni hodnota jedne akcie");
                }
                if (!(menaId.HasValue) || menaId.Value == cNotSelectedItemId)
                {
                    IsValid = false;
                    AddMandatoryMemberNotDefinedToValidationInfo("Měna");
                }
            }
        }

        #endregion Overrided methods
    }
}
