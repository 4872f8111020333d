/*
 * Maps rows of C_OBEC_VW to a code-list item on ZakladniCiselnik. Its own mapped properties cover
 * the code (CIS_KOD), the foreign-key id (CIS_FK_ID) and the description (CIS_POPIS), and only the
 * description is shown.
 */
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_OBEC_VW", "CIS_ID"), MapTableLoadListAttribute("C_OBEC_VW", "CIS_ID")]
    public class Ciselnik_Obec : ZakladniCiselnik
    {
        private string kodObce;
        [MapColumnAttribute("CIS_KOD")]
        public string KodObce
        {
            get { return kodObce; }
            set { kodObce = value; }
        }

        /// <summary>
        /// Filled from the foreign-key column CIS_FK_ID. As a plain int it cannot hold a null
        /// column value.
        /// </summary>
        private int okresId;
        [MapColumnAttribute("CIS_FK_ID")]
        public int OkresId
        {
            get { return okresId; }
            set { okresId = value; }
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
        private Ciselnik_Obec() { }

        public Ciselnik_Obec(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Obec(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
        #endregion
    }
}
