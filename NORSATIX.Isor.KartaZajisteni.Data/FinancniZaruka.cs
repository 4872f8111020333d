/*
 * Maps a financial guarantee to table ZARUKA_FINANCNI, keyed by ID_ZAJISTENI; list loads read the
 * ZARUKA_FINANCNI_VW view. It extends Zajisteni and adds dates, amounts, limit flags, a currency
 * and an issuer partner. Each public setter compares old and new values and ORs the result into
 * mIsChanged, so the flag stays raised once any property differs. Boolean limit flags are stored
 * as nullable ints behind protected Wrap properties that carry the column mapping. After a load,
 * NactiZavisleObjekty resolves the currency and the issuer, and Validate requires an issuer to be
 * chosen.
 */
using System;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    [MapTableAttribute("ZARUKA_FINANCNI", "ID_ZAJISTENI")]
    [MapTableLoadListAttribute("ZARUKA_FINANCNI_VW", "ID_ZAJISTENI")]
    public class FinancniZaruka : Zajisteni
    {
        #region Atributy

        private DateTime? datumUzavreni;
        private DateTime? datumUkonceni;

        private DateTime? platnostZarukyDo;

        private string customerRatingVystavce;

        private decimal? castka;
        private decimal? castkaLimituVystavce;
        private decimal? castkaLimituZavazkuZemeVystavce;

        private int? limitZavazkuVystavceId;
        private int? limitZavazkuZemeVystavceId;

        private int? menaId = null;
        private Ciselnik_Mena mena;

        private long? vystavceId = null;
        private Partner vystavcePartner = null;
        #endregion

        #region Zapouzdření atributů

        /// <summary>
        /// Redeclared with new only to attach the column mapping and the mandatory mark; both
        /// accessors delegate to the base.
        /// </summary>
        [MapColumnAttribute("ISACTIVE")]
        [MandatoryProperty()]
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
        /// Redeclared to map LASTMODIFIED; the setter stays protected, so callers cannot change it.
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
            // The HelperCommon comparison returns 0 for equal values, so assigning the same date,
            // or null over null, leaves mIsChanged as it was.
            set { this.mIsChanged |= HelperCommon.PorovnejDateTimeNullable(value, datumUzavreni) != 0; datumUzavreni = value; }
        }

        [MapColumnAttribute("DATUM_UKONCENI")]
        public DateTime? DatumUkonceni
        {
            get { return datumUkonceni; }
            set { this.mIsChanged |= HelperCommon.PorovnejDateTimeNullable(value, datumUkonceni) != 0; datumUkonceni = value; }
        }

        [MapColumnAttribute("PLATNOST_ZARUKY_DO")]
        public DateTime? PlatnostZarukyDo
        {
            get { return platnostZarukyDo; }
            set { this.mIsChanged |= HelperCommon.PorovnejDateTimeNullable(value, platnostZarukyDo) != 0; platnostZarukyDo = value; }
        }

        [MapColumnAttribute("CUST_RATING_VYSTAVCE")]
        public string CustomerRatingVystavce
        {
            get { return customerRatingVystavce; }
            set { this.mIsChanged |= HelperCommon.PorovnejStringy(value, customerRatingVystavce) != 0; customerRatingVystavce = value; }
        }

        [MapColumnAttribute("CASTKA")]
        public decimal? Castka
        {
            get { return castka; }
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, castka) != 0; castka = value; }
        }

        [MapColumnAttribute("CASTKA_LIM_VYSTAVCE")]
        public decimal? CastkaLimituVystavce
        {
            get { return castkaLimituVystavce; }
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, castkaLimituVystavce) != 0; castkaLimituVystavce = value; }
        }

        [MapColumnAttribute("CASTKA_LIM_ZAV_ZEME_VYSTAVCE")]
        public decimal? CastkaLimituZavazkuZemeVystavce
        {
            get { return castkaLimituZavazkuZemeVystavce; }
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, castkaLimituZavazkuZemeVystavce) != 0; castkaLimituZavazkuZemeVystavce = value; }
        }

        /// <summary>
        /// Raw int column behind LimitZavazkuVystavce. Its setter does not touch mIsChanged, unlike
        /// the public bool property.
        /// </summary>
        [MapColumnAttribute("LIMIT_ZAVAZKU_VYSTAVCE")]
        [MandatoryProperty()]
        protected int? LimitZavazkuVystavceWrap
        {
            get { return limitZavazkuVystavceId; }
            set { limitZavazkuVystavceId = value; }
        }

        /// <summary>
        /// A bool view over the same int field, converted through HelperCommon both ways. Change
        /// detection compares the converted value, so the comparison happens in bool form.
        /// </summary>
        public bool? LimitZavazkuVystavce
        {
            get { return HelperCommon.NullableIntToNullableBool(limitZavazkuVystavceId); }
            set
            {
                this.mIsChanged |= (value != HelperCommon.NullableIntToNullableBool(limitZavazkuVystavceId));
                limitZavazkuVystavceId = HelperCommon.NullableBoolToNullableInt(value);
            }
        }

        [MapColumnAttribute("LIMIT_ZAVAZKU_ZEME_VYSTAVCE")]
        protected int? LimitZavazkuZemeVystavceWrap
        {
            get { return limitZavazkuZemeVystavceId; }
            set { limitZavazkuZemeVystavceId = value; }
        }

        public bool? LimitZavazkuZemeVystavce
        {
            get { return HelperCommon.NullableIntToNullableBool(limitZavazkuZemeVystavceId); }
            set
            {
                this.mIsChanged |= (value != HelperCommon.NullableIntToNullableBool(limitZavazkuZemeVystavceId));
                limitZavazkuZemeVystavceId = HelperCommon.NullableBoolToNullableInt(value);
            }
        }

        [MapColumnAttribute("MENA")]
        public int? MenaId
        {
            get { return menaId; }
            set
            {
                this.mIsChanged |= (value != menaId);
                // The sentinel cNotSelectedItemId is stored as null. The change flag is computed
                // from the raw value before this mapping.
                this.menaId = (value == cNotSelectedItemId ? default(int?) : value);
            }
        }

        /// <summary>
        /// Filled by NactiZavisleObjekty or by internal code; it is not reloaded when MenaId
        /// changes.
        /// </summary>
        public Ciselnik_Mena Mena
        {
            get { return mena; }
            internal set { mena = value; }
        }

        [MapColumnAttribute("VYSTAVCE_ID")]
        public long? VystavceId
        {
            get { return vystavceId; }
            // Like the other setters, this raises the change flag when the value differs.
            set { this.mIsChanged |= (value != vystavceId); vystavceId = value; }
        }

        /// <summary>
        /// Lazily fetches the issuer from the subject directory. It reloads when nothing is cached
        /// or the cached partner's Id differs from vystavceId; for example, after vystavceId
        /// changes from 5 to 7, the next read fetches partner 7. With vystavceId null, it returns
        /// whatever the field already holds.
        /// </summary>
        public Partner VystavcePartner
        {
            get
            {
                if (vystavceId.HasValue)
                {
                    if ((ReferenceEquals(null, vystavcePartner) || vystavcePartner.Id != vystavceId.Value))
                    {
                        vystavcePartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vystavceId.Value, "KZ");
                    }
                }
                return vystavcePartner;
            }
        }
        #endregion

        #region Konstruktory
        public FinancniZaruka()
            : base()
        {
        }

        /// <summary>
        /// These constructors only forward the databases, language, id, user and task to Zajisteni.
        /// </summary>
        public FinancniZaruka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        public FinancniZaruka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        public FinancniZaruka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }

        /// <summary>
        /// Builds this subtype from an existing Zajisteni through the base copy constructor.
        /// </summary>
        internal FinancniZaruka(Zajisteni from)
            : base(from)
        {

        }
        #endregion

        #region Metody
        /// <summary>
        /// Runs the base load first and stops if that left the object unloaded. The currency is
        /// loaded before the issuer check, so Mena may be set even when the load then fails. The
        /// issuer is required: a missing id or an unresolved partner stores mLastError and clears
        /// mIsLoaded.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            if (!IsLoaded) { return; }

            if (menaId != null)
            {
                mena = new Ciselnik_Mena(DbLibWrapper, CodeLanguage, (long)menaId);
            }

            if (vystavceId == null)
            {
                mLastError = new Exception("vystavceId is not defined.");
                mIsLoaded = false;
                return;
            }

            vystavcePartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vystavceId.Value, "KZ");

            if (ReferenceEquals(null, vystavcePartner))
            {
                mLastError = new Exception(string.Format("VystavcePartner (Id={0}) is not loaded.", vystavceId.Value));
                mIsLoaded = false;
            }
        }


        /// <summary>
        /// Runs the base checks first and then flags a missing issuer. It compares against
        /// cNotSelectedItemId rather than null.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            if (vystavceId == cNotSelectedItemId)
            {
                AddMandatoryMemberNotDefinedToValidationInfo("Výstavce");
                this.IsValid = false;
            }
        }
        #endregion
    }
}
