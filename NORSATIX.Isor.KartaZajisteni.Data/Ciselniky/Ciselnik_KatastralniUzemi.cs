/*
 * Maps rows of C_KATASTR_UZEMI_VW to a code-list item that adds its own code, foreign-key id and
 * description columns on top of ZakladniCiselnik. Its display and string forms show code and
 * description together.
 */
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_KATASTR_UZEMI_VW", "CIS_ID"), MapTableLoadListAttribute("C_KATASTR_UZEMI_VW", "CIS_ID")]
    public class Ciselnik_KatastralniUzemi : ZakladniCiselnik
    {
        private string kodKatastralnihoUzemi;
        [MapColumnAttribute("CIS_KOD")]
        public string KodKatastralnihoUzemi
        {
            get { return kodKatastralnihoUzemi; }
            set { kodKatastralnihoUzemi = value; }
        }

        /// <summary>
        /// Filled from the foreign-key column CIS_FK_ID. As a plain int it cannot hold a null
        /// column value.
        /// </summary>
        private int obecId;
        [MapColumnAttribute("CIS_FK_ID")]
        public int ObecId
        {
            get { return obecId; }
            set { obecId = value; }
        }

        private string popis;
        [MapColumnAttribute("CIS_POPIS")]
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        /// <summary>
        /// Code and description are joined by one space: "K1" and "Popis" give "K1 Popis". A null
        /// part becomes empty, so with both null only a single space is left.
        /// </summary>
        public override string DisplayField
        {
            get
            {
                return KodKatastralnihoUzemi + " " + Popis;
            }
        }

        #region Constructors
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_KatastralniUzemi() { }

        public Ciselnik_KatastralniUzemi(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_KatastralniUzemi(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
        #endregion
        
        /// <summary>
        /// Returns DisplayField, so string formatting and list displays show the same text.
        /// </summary>
        public override string ToString()
        {
            return DisplayField;
        }
    }
}
