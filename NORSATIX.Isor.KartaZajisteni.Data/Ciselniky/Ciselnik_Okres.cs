/*
 * Maps rows of C_OKRES_VW to a code-list item on ZakladniCiselnik. Its own mapped properties cover
 * the code (CIS_KOD), the foreign-key id (CIS_FK_ID) and the description (CIS_POPIS), and only the
 * description is shown.
 */
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_OKRES_VW", "CIS_ID"), MapTableLoadListAttribute("C_OKRES_VW", "CIS_ID")]
    public class Ciselnik_Okres : ZakladniCiselnik
    {
        private string kodOkresu;
        [MapColumnAttribute("CIS_KOD")]
        public string KodOkresu
        {
            get { return kodOkresu; }
            set { kodOkresu = value; }
        }

        /// <summary>
        /// Filled from the foreign-key column CIS_FK_ID. As a plain int it cannot hold a null
        /// column value.
        /// </summary>
        private int krajId;
        [MapColumnAttribute("CIS_FK_ID")]
        public int KrajId
        {
            get { return krajId; }
            set { krajId = value; }
        }

        private string popis;
        [MapColumnAttribute("CIS_POPIS")]
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        /// <summary>
        /// Shows the description only. The code is left out, and a null Popis stays null.
        /// </summary>
        public override string DisplayField
        {
            get
            {
                return Popis;
            }
        }
        #region Constructors
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_Okres() { }

        public Ciselnik_Okres(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Okres(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
        #endregion
    }
}
