using System;


using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using log4net;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Zakládní funkčnost pro všechny entity v modulu
    /// </summary>
    public class KZ_ZakladniEntita : ZakladniEntita 
    {
        public static DBLib_Wrapper DbLibWrapperKZ
        {
            get
            {
                return ZakladniEntita.GetDbLibWrapper(Modul.KZ);
            }
        }

        /// <summary>
        /// Místo (pobočka) entity, přenáší se při klonování
        /// </summary>
        public long IdPlace { get; set; }

        /// <summary>
        /// Text poslední chyby (se všemi vnořenými výjimkami)
        /// </summary>
        public string LastErrorMessage
        {
            get { return ReferenceEquals(null, LastError) ? null : LastError.GetExceptionMessageTreeValues(); }
        }

        /// <summary>
        /// Spojení na databázi modulu Kontrola závadného stavu
        /// </summary>
        public DBLib DRAVIDOR
        {
            get;
            set;
        }

        /// <summary>
        /// Konstruktor bez parametrů - interní
        /// </summary>
        internal KZ_ZakladniEntita()
        {
        }

        /// <summary>
        /// Konstruktor pro vytvoření nové entity
        /// </summary>
        /// <param name="db">Spojení na databázi</param>
        /// <param name="codeLanguage">Kód jazyka</param>
        public KZ_ZakladniEntita(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
            this.DRAVIDOR = db_dravidor;
        }

        /// <summary>
        /// Konstruktor pro načtení existujicí entity z databáze
        /// </summary>
        /// <param name="db">Spojení na databázi</param>
        /// <param name="codeLanguage">Kód jazyka</param>
        /// <param name="id">Idenfikátor v databázi</param>
        public KZ_ZakladniEntita(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
            this.DRAVIDOR = db_dravidor;
        }

        /// <summary>
        /// Pomocná metoda pro tvorbu textu se staromým a novým textem
        /// </summary>
        /// <param name="valOld"></param>
        /// <param name="valNew"></param>
        /// <param name="valOldString"></param>
        /// <param name="valNewString"></param>
        protected void NastavStringHodnoty(object valOld, object valNew, string key, out string valOldString, out string valNewString)
        {
            if (ReferenceEquals(null, valNew))
            {
                valNewString = "null";
                if (!ReferenceEquals(null, valOld))
                {
                    valOldString = DejStringHodnotu(valOld, key);
                }
                else
                {
                    valOldString = "null";
                }
            }
            else
            {
                valNewString = valNew.ToString();
                if (!ReferenceEquals(null, valOld))
                {
                    valOldString = valOld.ToString();

                    // When the raw strings are equal, both sides keep their plain ToString text
                    // and no lookup is made.
                    if (HelperCommon.PorovnejStringy(valOldString, valNewString) != 0)
                    {
                        valOldString = DejStringHodnotu(valOld, key);
                        valNewString = DejStringHodnotu(valNew, key);
                    }
                }
                else
                {
                    valOldString = "null";
                    valNewString = DejStringHodnotu(valNew, key);
                }
            }
        }


        /// <summary>
        /// Turns a raw column value into readable text, chosen by column key. Each branch casts to
        /// a fixed type (long for ids, int for codes), so a value boxed as another numeric type
        /// throws InvalidCastException. Unknown keys fall back to ToString.
        /// </summary>
        protected string DejStringHodnotu(object val, string key)
        {
            if (ReferenceEquals(null, val))
                return "null";         

            // Loads the whole collateral entity through DRAVIDOR just to read its code, so DRAVIDOR
            // must be set before this runs.
            if (HelperCommon.PorovnejStringy(key, "ZAJISTENI_ID") == 0)
                return new ZajisteniPure(DRAVIDOR, DbLibWrapper, CodeLanguage, (long)val).KodZajisteni;
            else if (HelperCommon.PorovnejStringy(key, "SKUPINA_ZAJISTENI") == 0)
                return DejStringHodnotuCiselniku<Ciselnik_SkupinaZajisteni>((int)val, "SkupinaZajisteni");
            else if (HelperCommon.PorovnejStringy(key, "TYP_ZAJISTENI") == 0)
                return DejStringHodnotuCiselniku<Ciselnik_TypZajisteni>((int)val, "TypZajisteni");
            else if (HelperCommon.PorovnejStringy(key, "MIDAS_TS") == 0)
                return DejStringHodnotuCiselniku<Ciselnik_MidasTS>((int)val, "MidasTS");
            else if (HelperCommon.PorovnejStringy(key, "STAV_ZAJISTENI") == 0)
                return DejStringHodnotuCiselniku<Ciselnik_StavZajisteni>((int)val, "StavZajisteni");
            else if (HelperCommon.PorovnejStringy(key, "ULOHA") == 0)
                return Ciselnik_Uloha.GetNameById((long)val);
            else if (HelperCommon.PorovnejStringy(key, "MENA") == 0)
                return DejStringHodnotuCiselniku<Ciselnik_Mena>((int)val, "Mena");
            else if (HelperCommon.PorovnejStringy(key, "LIMIT_ZAVAZKU_AVALISTY") == 0)
            {
                // Any positive number counts as yes. Zero and negative numbers count as no.
                return DejStringHodnotuCiselniku<Ciselnik_AnoNe>(Ciselnik_AnoNe.GetId(((int)val) > 0), "LimitZavazkuAvalisty");
            }
            else if (HelperCommon.PorovnejStringy(key, "ID_AVALISTA_PARTNER") == 0 || HelperCommon.PorovnejStringy(key, "ID_PARTNER") == 0)
            {
                return DejStringHodnotuPartnera((long)val);
            }

            return val.ToString();
        }

        /// <summary>
        /// Never throws for a partner that is not found. It returns an error text instead, so the
        /// change record is still written.
        /// </summary>
        protected string DejStringHodnotuPartnera(long id)
        {
            Partner p = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, id, "KZ");
            if (ReferenceEquals(p, null))
            {
                return String.Format("Chyba při načítání partnera (Id={0}) nebyl načten", id);
            }
            else
            {
                // Example: a partner shown as "X" with id 42 gives "X, (Id=42)".
                return String.Format("{0}, (Id={1})", p.DisplayField, id);
            }
        }
    }

    /// <summary>
    /// Entities stored in a single table. Both public Save overloads go to SaveToSingleTable. The
    /// type-based overloads below are marked obsolete with the error flag, so calls to them do not
    /// compile.
    /// </summary>
    public abstract class KZ_ZakladniEntitaSimple : KZ_ZakladniEntita
    {
        protected KZ_ZakladniEntitaSimple()
            : base()
        {
        }

        public KZ_ZakladniEntitaSimple(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }


        public KZ_ZakladniEntitaSimple(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        public override long Save(long userId)
        {
            // Saves even when nothing has changed (saveAlways is true).
            return this.SaveToSingleTable(true, userId);
        }

        public override long Save(bool saveAlways, long userId)
        {
            return this.SaveToSingleTable(saveAlways, userId);
        }

        #region Save se pro Simple entity volat nebude a tudíž se neimplementuje
        /// <summary>
        /// Simple entities don't use this method, it only returns 0
        /// </summary>
        [Obsolete("Simple entityse takto ukládat nebudou", true)]
        protected override long Save(bool manageTransaction, Type baseType, bool saveAlways, long userId)
        {
            return 0L;
        }

        /// <summary>
        /// Simple entities don't use this method, it only returns 0
        /// </summary>
        [Obsolete("Simple entityse takto ukládat nebudou", true)]
        protected override long Save(Type baseType)
        {
            return 0L;
        }

        /// <summary>
        /// Simple entities don't use this method, it only returns 0
        /// </summary>
        [Obsolete("Simple entityse takto ukládat nebudou", true)]
        protected override long Save(Type baseType, long userId)
        {
            return 0L;
        }

        /// <summary>
        /// Simple entities don't use this method, it only returns 0
        /// </summary>
        [Obsolete("Simple entityse takto ukládat nebudou", true)]
        protected override long Save(Type baseType, bool SaveAllways, long userId)
        {
            return 0L;
        }
        #endregion
    }
}
