/*
 * Holds one security record of the Ruceni kind on top of the shared Zajisteni base. Its attributes
 * map it to the ZARUKA_RUCENI table, and lists are read from ZARUKA_RUCENI_VW. Each setter of a
 * mapped column stores the value and sets mIsChanged when the value differs from the stored one.
 * After the base has loaded the row, NactiZavisleObjekty turns the code-list ids and the guarantor
 * partner id into objects and stops at the first one it cannot resolve. The Rucitel property
 * fetches the partner again when RucitelId no longer matches the cached partner.
 */
using System;
using System.Linq;


using cz.belletix.db;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;

using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Common;



namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Popisuje datovou strukturu záruky typu Ručitelské prohlášení
    /// </summary>
    [MapTable("ZARUKA_RUCENI", "ID_ZAJISTENI")]
    [MapTableLoadList("ZARUKA_RUCENI_VW", "ID_ZAJISTENI")]
    public class Ruceni : Zajisteni
    {
        #region member attributes

        /// <summary>
        /// Nullable date columns. Their setters mark the record changed only when
        /// HelperCommon.PorovnejDateTimeNullable returns a non-zero result against the stored
        /// value.
        /// </summary>
        private DateTime? datumUzavreni;
        private DateTime? datumUkonceni;
        private DateTime? platnostZarukyDo;

        // zaruka.castka_limitu
        private decimal? castka;

        // zaruka.limit_zavazku_rucitele
        private int? limitZavazkuRuciteleId;

        /// <summary>
        /// Code-list object for limitZavazkuRuciteleId. Only NactiZavisleObjekty fills it, and its
        /// property has no setter, so assigning a new id leaves this object as it was until the
        /// next load.
        /// </summary>
        private Ciselnik_LimitZavazkuRucitele limitZavazkuRucitele;

        // zaruka.mena
        private int? menaId;

        /// <summary>
        /// Currency object for menaId. NactiZavisleObjekty fills it only when menaId is set, and
        /// the internal property setter can also assign it.
        /// </summary>
        private Ciselnik_Mena mena;

        // zaruka.pravo
        private int? pravoId;

        /// <summary>
        /// Code-list object for pravoId, resolved only in NactiZavisleObjekty. Like the limit
        /// object, it does not follow later changes of the id.
        /// </summary>
        private Ciselnik_Pravo pravo;

        // zaruka.id_rucitel_partner
        private long? rucitelId;
        /// <summary>
        /// Cached guarantor partner. Both the Rucitel getter and NactiZavisleObjekty fill it from
        /// SubjectDirectoryAdapter.
        /// </summary>
        private Partner rucitel;


        #endregion


        #region properties


        // zaruka.isactive

        /// <summary>
        /// Je aktivni?
        /// </summary>
        [MapColumn("ISACTIVE")]
        [MandatoryProperty]
        protected new int IsActiveWrap
        {
            // Declared again with new only to carry the ISACTIVE mapping and the mandatory mark on
            // this type. Reads and writes pass straight to the base member.
            get { return base.IsActiveWrap; }
            set { base.IsActiveWrap = value; }
        }


        /// <summary>
        /// True - je aktivni
        /// </summary>
        public new Boolean IsActive
        {
            get { return base.IsActive; }
            set { base.IsActive = value; }
        }


        // zaruka.lastmodified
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


        // zaruka.datum_uzavreni
        [MapColumn("DATUM_UZAVRENI")]
        public DateTime? DatumUzavreni
        {
            get
            {
                return datumUzavreni;
            }
            set
            {
                // The flag is combined with OR, so it stays true once set. Setting date A, then B,
                // then A again still leaves the record marked as changed.
                mIsChanged = mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, datumUzavreni) != 0;
                datumUzavreni = value;
            }
        }

        // zaruka.datum_ukonceni
        [MapColumn("DATUM_UKONCENI")]
        public DateTime? DatumUkonceni
        {
            get
            {
                return datumUkonceni;
            }
            set
            {
                mIsChanged = mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, datumUkonceni) != 0;
                datumUkonceni = value;
            }
        }


        // zaruka.platnost_zaruky_do
        [MapColumn("PLATNOST_ZARUKY_DO")]
        public DateTime? PlatnostZarukyDo
        {
            get
            {
                return platnostZarukyDo;
            }
            set
            {
                mIsChanged = mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, platnostZarukyDo) != 0;
                platnostZarukyDo = value;
            }
        }

        // zaruka.castka_limitu
        [MapColumn("CASTKA_LIMITU")]
        public Decimal? Castka
        {
            get
            {
                return castka;
            }
            set
            {
                // Any non-zero comparison result counts as a change here, as in the date
                // setters.
                mIsChanged = mIsChanged || HelperCommon.PorovnejDecimalNullable(value, castka) != 0;
                castka = value;
            }
        }


        // zaruka.limit_zavazku_rucitele
        [MapColumn("LIMIT_ZAVAZKU_RUCITELE")]
        [MandatoryProperty]
        public int? LimitZavazkuRuciteleId
        {
            get
            {
                return limitZavazkuRuciteleId;
            }
            set
            {
                // The lifted != on int? treats null against 5 as a change and null against null as
                // no change.
                mIsChanged = mIsChanged || value != limitZavazkuRuciteleId;
                limitZavazkuRuciteleId = value;
            }
        }


        public Ciselnik_LimitZavazkuRucitele LimitZavazkuRucitele
        {
            get
            {
                return limitZavazkuRucitele;
            }
        }

        // zaruka.mena
        [MapColumn("MENA")]
        public int? MenaId
        {
            get
            {
                return menaId;
            }
            set
            {
                mIsChanged = mIsChanged || value != menaId;
                // An incoming value equal to cNotSelectedItemId is stored as null, which clears
                // the currency. The change test above compares the incoming value, not the stored
                // result.
                menaId = value == cNotSelectedItemId ? null : value;
            }
        }


        public Ciselnik_Mena Mena
        {
            get
            {
                return mena;
            }
            // Assigning the object here touches neither menaId nor mIsChanged.
            internal set
            {
                mena = value;
            }
        }

        // zaruka.pravo
        [MapColumn("PRAVO")]
        [MandatoryProperty]
        public int? PravoId
        {
            get
            {
                return pravoId;
            }
            set
            {
                mIsChanged = mIsChanged || value != pravoId;
                pravoId = value;
            }
        }


        public Ciselnik_Pravo Pravo
        {
            get
            {
                return pravo;
            }
        }



        // zaruka.id_rucitel_partner
        [MapColumn("ID_RUCITEL_PARTNER")]
        [MandatoryProperty]
        public long? RucitelId
        {
            get
            {
                return rucitelId;
            }
            set
            {
                mIsChanged = mIsChanged || value != rucitelId;
                rucitelId = value;
            }
        }


        public Partner Rucitel
        {
            get
            {
                // Looks the partner up when nothing is cached or the cached partner's Id differs
                // from rucitelId. Changing RucitelId therefore causes a fresh lookup on the next
                // read.
                if (rucitelId != null)
                {
                    if (object.ReferenceEquals(null, rucitel) || rucitel.Id != rucitelId.Value)
                    {
                        rucitel = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, rucitelId.Value, "KZ");
                    }
                }

                return rucitel;
            }
        }

#endregion


        #region constructors

            public Ruceni()
            : base()
        {
        }

        public Ruceni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }


        public Ruceni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, Int64 id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        public Ruceni(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }


        /// <summary>
        /// vnitřní konstruktor pro přetypování záruky
        /// </summary>
        internal Ruceni(Zajisteni from)
            : base(from)
        {
        }
#endregion


        #region methods


        /// <summary>
        /// The base loads first; the code-list ids and the partner id are resolved only after that,
        /// and in a fixed order: limit, currency, law, guarantor.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            // When the base did not load, the dependent ids are not resolved at all.
            if (!base.IsLoaded)
            {
                return;
            }

            // Assigns and tests in one expression. On a null result the method returns at once, so
            // currency, law and guarantor stay unresolved.
            if (object.ReferenceEquals(null, limitZavazkuRucitele = NactiCiselnikovouHodnotu<Ciselnik_LimitZavazkuRucitele>((long?)limitZavazkuRuciteleId, "LimitZavazkuRucitele")))
            {
                return;
            }

            // Currency is optional. It is looked up only when an id is present, while the limit
            // and law ids are passed on even when null.
            if (menaId != null)
            {
                if (object.ReferenceEquals(null, mena = NactiCiselnikovouHodnotu<Ciselnik_Mena>((long?)menaId, "Mena")))
                {
                    return;
                }
            }

            if (object.ReferenceEquals(null, pravo = NactiCiselnikovouHodnotu<Ciselnik_Pravo>((long?)pravoId, "Pravo")))
            {
                return;
            }


            // The guarantor is required. A failed lookup or a missing id records mLastError and
            // clears mIsLoaded, so callers see the whole load as failed.
            if (rucitelId != null)
            {
                rucitel = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, rucitelId.Value, "KZ");
                if (object.ReferenceEquals(null, rucitel))
                {
                    mLastError = new Exception(String.Format("Rucitel (Id={0}) is not loaded.", rucitelId.Value));
                    mIsLoaded = false;
                    return;
                }
            }
            else
            {
                mLastError = new Exception("Id of Rucitel is not defined.");
                mIsLoaded = false;
            }
        }

        /// <summary>
        /// Adds no checks of its own; all validation comes from Zajisteni.
        /// </summary>
        public override void Validate()
        {

            base.Validate();
        }
#endregion
    }
}
