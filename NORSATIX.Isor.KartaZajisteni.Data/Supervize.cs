/*
 * Maps one Supervize record to the SUPERVIZE table: Zajisteni id, date, document, user, three
 * price values with their conditions, VhodnostZastavy, card version and discount. After a load,
 * NactiZavisleObjekty resolves the user and the VhodnostZastavy code-list entry, and either
 * failure marks the entity not loaded. Validate adds to the base rules the requirement that at
 * least one price value is set. Saving through SaveToSingleTable on this type is blocked at
 * compile time. Two Clone overloads copy the mapped data through private constructors.
 */
using System;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    [MapTableAttribute("SUPERVIZE", "ID_SUPERVIZE")]
    [MapTableLoadList("SUPERVIZE", "ID_SUPERVIZE")]
    public class Supervize : KZ_ZakladniEntitaSimple
    {
        #region members

        /// <summary>
        /// zajisteniId and idUzivatele are public fields, so direct writes bypass the change flag
        /// that the properties raise.
        /// </summary>
        public long? zajisteniId;
        private DateTime? datumOvereni;
        private string kodDokladu;
        private long? idDokladu;
        public long? idUzivatele;

        private long? obvyklaCena;
        private long? obvyklaCenaBudouci;
        private long? obvyklaCenaBudouciMin;
        private string podminkyPlatnostiCeny;

        private int? vhodnostZastavyId;

        private long? verzeKarty;
        private int? diskont;

        #endregion

        #region properties

        [MapColumn("ZAJISTENI_ID")]
        [MandatoryProperty]
        public long? ZajisteniId
        {
            get { return zajisteniId; }
            set { mIsChanged = (mIsChanged || value != zajisteniId); zajisteniId = value; }
        }

        [MapColumn("DATUM")]
        [MandatoryProperty]
        public DateTime? DatumOvereni
        {
            get { return datumOvereni; }
            set { mIsChanged = (mIsChanged || value != datumOvereni); datumOvereni = value; }
        }

        [MapColumn("KOD_DOKLADU")]
        [MandatoryProperty]
        public string KodDokladu
        {
            get { return kodDokladu; }
            // Uses the string equality operator, so any difference in content or case marks the
            // entity changed.
            set { mIsChanged = (mIsChanged || value != kodDokladu); kodDokladu = value; }
        }

        [MapColumn("ID_DOKLADU")]
        [MandatoryProperty]
        public long? IdDokladu
        {
            get { return idDokladu; }
            set { mIsChanged = (mIsChanged || value != idDokladu); idDokladu = value; }
        }

        [MapColumn("ID_UZIVATELE")]
        [MandatoryProperty]
        public long? IdUzivatele
        {
            get { return idUzivatele; }
            set { mIsChanged = (mIsChanged || value != idUzivatele); idUzivatele = value; }
        }

        public Uzivatel Uzivatel { get; private set; }

        [MapColumn("OBVYKLA_CENA")]
        public long? ObvyklaCena
        {
            get { return obvyklaCena; }
            // Each setter ORs into mIsChanged, so the flag is only raised here, never cleared.
            // Assigning an equal value, including null to null, leaves it as it was.
            set { mIsChanged = mIsChanged || value != obvyklaCena; obvyklaCena = value; }
        }

        [MapColumn("OBVYKLA_CENA_BUDOUCI")]
        public long? ObvyklaCenaBudouci
        {
            get { return obvyklaCenaBudouci; }
            set { mIsChanged = mIsChanged || value != obvyklaCenaBudouci; obvyklaCenaBudouci = value; }
        }

        [MapColumn("OBVYKLA_CENA_BUDOUCI_MIN")]
        public long? ObvyklaCenaBudouciMin
        {
            get { return obvyklaCenaBudouciMin; }
            set { mIsChanged = mIsChanged || value != obvyklaCenaBudouciMin; obvyklaCenaBudouciMin = value; }
        }

        [MapColumn("PODMINKY_PLATNOSTI_CENY")]
        public string PodminkyPlatnostiCeny
        {
            get { return podminkyPlatnostiCeny; }
            set { mIsChanged = (mIsChanged || value != podminkyPlatnostiCeny); podminkyPlatnostiCeny = value; }
        }

        /// <summary>
        /// Mandatory, unlike the three price values, which Validate checks as a group.
        /// </summary>
        [MapColumn("VHODNOST_ZASTAVY")]
        [MandatoryProperty]
        public int? VhodnostZastavyId
        {
            get { return vhodnostZastavyId; }
            set { mIsChanged = mIsChanged || value != vhodnostZastavyId; vhodnostZastavyId = value; }
        }
        /// <summary>
        /// VhodnostZastavyText is neither mapped nor copied by Clone. VhodnostZastavy is filled
        /// from the id on load.
        /// </summary>
        public string VhodnostZastavyText { get; set; }
        public Ciselnik_VhodnostZastavy VhodnostZastavy { get; private set; }

        [MapColumn("VERZE_KARTY")]
        [MandatoryProperty]
        public long? VerzeKarty
        {
            get { return verzeKarty; }
            set { mIsChanged = mIsChanged || value != verzeKarty; verzeKarty = value; }
        }

        [MapColumn("DISKONT_PERC")]
        [MandatoryProperty]
        public int? Diskont
        {
            get { return diskont; }
            set { mIsChanged = mIsChanged || value != diskont; diskont = value; }
        }

        #endregion

        #region construction

        protected Supervize() {}

        public Supervize(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) :
            base(db_dravidor, db, codeLanguage) { }

        public Supervize(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) :
            base(db_dravidor, db, codeLanguage, id) { }

        private Supervize(Supervize from)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        private Supervize(Supervize from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        /// <summary>
        /// Copies the mapped backing fields directly, leaving the change flag untouched. Uzivatel,
        /// VhodnostZastavy and VhodnostZastavyText are not copied.
        /// </summary>
        private void copyProperties(Supervize from)
        {
            zajisteniId = from.zajisteniId;
            datumOvereni = from.datumOvereni;
            kodDokladu = from.kodDokladu;
            idDokladu = from.idDokladu;
            idUzivatele = from.idUzivatele;
            obvyklaCena = from.obvyklaCena;
            obvyklaCenaBudouci = from.obvyklaCenaBudouci;
            obvyklaCenaBudouciMin = from.obvyklaCenaBudouciMin;
            podminkyPlatnostiCeny = from.podminkyPlatnostiCeny;
            vhodnostZastavyId = from.vhodnostZastavyId;
            verzeKarty = from.verzeKarty;
            diskont = from.diskont;
        }

        #endregion

        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            // pokud se polozka nepodarilo nacist, nema cenu pokracovat
            if (!IsLoaded)
                return;

            // nacteni uzivtale
            if (object.ReferenceEquals(null, (Uzivatel = CommonUserDirectory.GetUser(idUzivatele.Value))))
            {
                // An unresolved user marks the entity not loaded and stores the reason in
                // mLastError.
                mLastError = new Exception(
                    String.Format("Uzivatel (Id={0}) is not loaded.", idUzivatele));

                mIsLoaded = false;
            }

            // This lookup runs even after a failed user lookup. When both fail, mLastError keeps
            // only this second message, and the entity stays not loaded.
            if (object.ReferenceEquals(null, 
                  (VhodnostZastavy = NactiCiselnikovouHodnotu<Ciselnik_VhodnostZastavy>(vhodnostZastavyId, "VhodnostZastavy"))))
            {
                mLastError = new Exception(
                    String.Format("Skupina zajištění (Id={0}) is not loaded.", vhodnostZastavyId.Value));

                mIsLoaded = false;
            }
        }

        #region SaveToSingleTable

        /// <summary>
        /// Declared with new and an error-level Obsolete, so a call through a Supervize reference
        /// does not compile. A call through a base-class reference still binds to the base method,
        /// because new hides rather than overrides.
        /// </summary>
        [Obsolete("Supervize se takto ukládat nebude", true)]
        new public long SaveToSingleTable(bool saveAlways, long iDUser)
        {
            return 0;
        }

        #endregion

        #region Validate

        public override void Validate()
        {
            // Base rules run first, and if they already failed the price check is skipped, so no
            // extra message is added.
            base.Validate();
            if (!IsValid.Value)
                return;

            // At least one price must be present. For example, only ObvyklaCenaBudouciMin = 100
            // passes, while all three null fails. Zero counts as present.
            if (obvyklaCena == null && obvyklaCenaBudouci == null && obvyklaCenaBudouciMin == null)
            {
                IsValid = false;
                AddToValidationInfo("Nebyla zadána ani 'ObvyklaCena' ani 'ObvyklaCenaBudouci' ani 'ObvyklaCenaBudouciMin'.");
            }
        }

        #endregion

        #region Clone

        /// <summary>
        /// The copy is bound to the given wrapper and built without an id. DRAVIDOR and language
        /// come from this instance.
        /// </summary>
        public Supervize Clone(DBLib_Wrapper dbLibWrapper)
        {
            var result = new Supervize(this, dbLibWrapper);
            return result;
        }

        /// <summary>
        /// Same as above but keeps this instance's wrapper.
        /// </summary>
        public Supervize Clone()
        {
            var result = new Supervize(this);
            return result;
        }

        #endregion
    }
}
