/*
 * Holds one security record of the Spoludluznik kind on top of the shared Zajisteni base. Its
 * attributes map it to the ZARUKA_SPOLUDLUZNIK table, and lists are read from
 * ZARUKA_SPOLUDLUZNIK_VW. It adds three optional dates and a required co-debtor partner id. Every
 * setter sets the sticky mIsChanged flag when the new value differs from the stored one. After the
 * base load, NactiZavisleObjekty resolves the partner and marks the whole load as failed when the
 * id is missing or the partner cannot be found.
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
    /// Popisuje datovou strukturu záruky typu Spoludlužník
    /// </summary>
    [MapTable("ZARUKA_SPOLUDLUZNIK", "ID_ZAJISTENI")]
    [MapTableLoadList("ZARUKA_SPOLUDLUZNIK_VW", "ID_ZAJISTENI")]
    public class Spoludluznik : Zajisteni
    {
        #region member attributes

        // zaruka.datum_uzavreni
        private DateTime? datumUzavreni;

        // zaruka.datum_ukonceni
        private DateTime? datumUkonceni;

        // zaruka.platnost_zaruky_do
        private DateTime? platnostZarukyDo;

        // spoludluznik.id_spoludluznik_partner
        private Int64? spoludluznikPartnerId;
        /// <summary>
        /// Cached co-debtor partner, filled by NactiZavisleObjekty and refreshed by the
        /// SpoludluznikPartner getter.
        /// </summary>
        private Partner spoludluznikPartner;

        #endregion


        #region properties


        // zaruka.isactive

        /// <summary>
        /// Je aktivni?
        /// </summary>
        [MapColumn("ISACTIVE")]
        [MandatoryProperty()]
        new protected int IsActiveWrap
        {
            // Declared again with new only to carry the ISACTIVE mapping and mandatory mark.
            // Values pass straight to the base.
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
        new public DateTime LastModified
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
                // The OR keeps the flag true once set, even if a later assignment restores the
                // original date.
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


        // spoludluznik.id_spoludluznik_partner
        [MapColumn("ID_SPOLUDLUZNIK_PARTNER")]
        [MandatoryProperty]
        public Int64? SpoludluznikId
        {
            get
            {
                return spoludluznikPartnerId;
            }
            set
            {
                // Lifted comparison of nullable ids, so null against any id counts as a change.
                mIsChanged = mIsChanged || value != spoludluznikPartnerId;
                spoludluznikPartnerId = value;
            }
        }


        public Partner SpoludluznikPartner
        {
            get
            {
                if (spoludluznikPartnerId != null)
                {
                    // Looks the partner up again when nothing is cached or the cached Id differs
                    // from SpoludluznikId. Changing the id thus takes effect on the next read.
                    if (object.ReferenceEquals(null, spoludluznikPartner) || spoludluznikPartner.Id != spoludluznikPartnerId.Value)
                    {
                        spoludluznikPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, spoludluznikPartnerId.Value, "KZ");
                    }
                }

                return spoludluznikPartner;
            }
        }
        #endregion


        #region constructors

        public Spoludluznik()
            : base()
        {
        }

        public Spoludluznik(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }


        public Spoludluznik(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, Int64 id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        public Spoludluznik(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }


        /// <summary>
        /// vnitřní konstruktor pro přetypování záruky
        /// </summary>
        internal Spoludluznik(Zajisteni from)
            : base(from)
        {
        }

#endregion


        #region methods


        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            // When the base did not load, the partner is not resolved.
            if (!base.IsLoaded)
            {
                return;
            }

            // The co-debtor is required. A missing id and a failed lookup both set mLastError and
            // clear mIsLoaded, so callers checking IsLoaded see the load as failed.
            if (spoludluznikPartnerId != null)
            {
                spoludluznikPartner = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, spoludluznikPartnerId.Value, "KZ");
                if (object.ReferenceEquals(null, spoludluznikPartner))
                {
                    mLastError = new Exception(String.Format("Spoludluznik (Id={0}) is not loaded.", spoludluznikPartnerId.Value));
                    mIsLoaded = false;
                    return;
                }
            }
            else
            {
                mLastError = new Exception("Id of Spoludluznik is not defined.");
                mIsLoaded = false;
                return;
            }
        }
#endregion
    }
}
