/*
 * Maps one review of a Zajisteni, identified by its code, to the REVIEW table and adds two
 * behaviours to the base entity. After a load, NactiZavisleObjekty resolves the user from
 * IdUzivatele and marks the entity not loaded if that fails. SaveToSingleTable validates, looks up
 * the newest version of the Zajisteni with the same code, derives DatumNasledujiciSupervize from
 * its type's FrekvenceSupervize, and only then calls the base save. Mapped property setters raise
 * the shared mIsChanged flag, and the private copy constructors back the two Clone overloads.
 */
using System;
using System.Linq;
using cz.belletix.db.Mapping;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    [MapTableAttribute("REVIEW", "ID_REVIEW")]
    [MapTableLoadList("REVIEW", "ID_REVIEW")]
    public class Review : KZ_ZakladniEntita
    {
        #region members

        /// <summary>
        /// kodZajisteni and idUzivatele are public fields, so writing them directly skips the
        /// change flag that the matching properties raise.
        /// </summary>
        public string kodZajisteni;
        private DateTime? datumSupervize;
        private long? idDokladu;
        public long? idUzivatele;

        #endregion

        #region properties

        [MapColumn("KOD_ZAJISTENI")]
        [MandatoryProperty]
        public string KodZajisteni
        {
            get { return kodZajisteni; }
            // The flag is only ORed up here, never cleared, so it stays true even if the old value
            // is later set back. Strings compare through PorovnejStringy instead of the equality
            // operator.
            set { mIsChanged = (mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejStringy(value, kodZajisteni) != 0); kodZajisteni = value; }
        }

        [MapColumn("ID_DOKLADU")]
        [MandatoryProperty]
        public long? IdDokladu
        {
            get { return idDokladu; }
            set { mIsChanged = (mIsChanged || value != idDokladu); idDokladu = value; }
        }

        [MapColumn("DATUM_SUPERVIZE")]
        [MandatoryProperty]
        public DateTime? DatumSupervize
        {
            get { return datumSupervize; }
            set { mIsChanged = (mIsChanged || value != datumSupervize); datumSupervize = value; }
        }

        /// <summary>
        /// Has no public setter: it comes from the column on load or is computed in
        /// SaveToSingleTable.
        /// </summary>
        [MapColumn("DATUM_NASL_SUPERVIZE")]
        public DateTime? DatumNasledujiciSupervize { get; private set; }

        [MapColumn("ID_UZIVATELE")]
        [MandatoryProperty]
        public long? IdUzivatele
        {
            get { return idUzivatele; }
            set { mIsChanged = (mIsChanged || value != idUzivatele); idUzivatele = value; }
        }

        /// <summary>
        /// Resolved from IdUzivatele in NactiZavisleObjekty and not mapped to a column.
        /// </summary>
        public Uzivatel Uzivatel { get; private set; }

        /// <summary>
        /// Poradi and Supervizor have no column mapping and are not carried over by Clone.
        /// </summary>
        public int Poradi { get; set; }

        public string Supervizor { get; set; }

        #endregion

        #region construction

        protected Review() {}

        public Review(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) :
            base(db_dravidor, db, codeLanguage) { }

        public Review(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) :
            base(db_dravidor, db, codeLanguage, id) { }

        private Review(Review from) : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        private Review(Review from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            copyProperties(from);
        }

        /// <summary>
        /// Assigns backing fields directly, so the copy does not raise the new instance's change
        /// flag. Uzivatel, Poradi and Supervizor stay unset.
        /// </summary>
        private void copyProperties(Review from)
        {
            kodZajisteni = from.kodZajisteni;
            idDokladu = from.idDokladu;
            datumSupervize = from.datumSupervize;
            DatumNasledujiciSupervize = from.DatumNasledujiciSupervize;
            idUzivatele = from.idUzivatele;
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
                // A user the directory cannot resolve turns the whole entity into not loaded, with
                // the reason kept in mLastError.
                mLastError = new Exception(
                    String.Format("Uzivatel (Id={0}) is not loaded.", idUzivatele));

                mIsLoaded = false;
            }
        }

        #region SaveToSingleTable

        public long SaveToSingleTable()
        {
            // Uses saveAlways true and user id 0.
            return SaveToSingleTable(true, 0);
        }
        public long SaveToSingleTable(bool saveAlways, long iDUser)
        {
            Validate();

            // A result of 0 means nothing was saved.
            if (!IsValid.Value)
                return 0;

            // nacteni ID nejaktualnejsi verze Zajisteni
            string _filter =
              string.Format("{0} = '{1}'",
                DataHelper.GetColumnName_By_PropertyName<Zajisteni>("KodZajisteni"),
                kodZajisteni == null ? null : kodZajisteni.Replace("'", "''"));
            // Sorting by CisloVerze descending puts the newest version first for FirstOrDefault.
            // The filter above doubles single quotes so the code stays a valid SQL string literal.
            string _sort =
              string.Format("{0} desc",
                DataHelper.GetColumnName_By_PropertyName<Zajisteni>("CisloVerze"));

            long? idZajisteniVerzeAktualni =
                base.GetList<ZajisteniPure, long>(
                                 ((TableAttribute)MapTableAttribute.GetTableAttribute(typeof(ZajisteniPure))).IdColumn,
                                 _filter, _sort).FirstOrDefault();


            // (shora) najiti nejaktualnejsi verze Zajisteni
            var zajisteni = new ZajisteniPure(DRAVIDOR, DbLibWrapper, CodeLanguage, idZajisteniVerzeAktualni.Value);

            if (!zajisteni.IsLoaded)
            {
                // Without the loaded Zajisteni, the next date cannot be derived, so the save is
                // refused with 0 and this message.
                mLastError = new Exception(
                    String.Format("Chyba při načítání entity Zajisteni (KodZajisteni={0}) => neproběhl výpočet pro DatumNasledujiciSupervize => nelze uložit Review.",
                    kodZajisteni));
                return 0;
            }

            // Adds the type's frequency in months. For example, 6 moves a March review to
            // September. AddMonths clamps the day, so the 31st lands on the last day of a shorter
            // month.
            DatumNasledujiciSupervize = datumSupervize.Value.AddMonths(zajisteni.TypZajisteni.FrekvenceSupervize.Value);

            // The base save runs only after the derived date is set, so it is stored with the row.
            return base.SaveToSingleTable(saveAlways, iDUser);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Same data bound to another wrapper; DRAVIDOR and language come from the source.
        /// </summary>
        public Review Clone(DBLib_Wrapper dbLibWrapper)
        {
            var result = new Review(this, dbLibWrapper);
            return result;
        }

        /// <summary>
        /// Keeps this instance's wrapper, DRAVIDOR and language.
        /// </summary>
        public Review Clone()
        {
            var result = new Review(this);
            return result;
        }

        #endregion

    }
}
