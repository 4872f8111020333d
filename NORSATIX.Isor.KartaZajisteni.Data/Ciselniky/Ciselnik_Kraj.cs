/*
 * Maps rows of C_KRAJ_VW to a code-list item on ZakladniCiselnik. Its own mapped properties cover
 * the code (CIS_KOD) and the description (CIS_POPIS), and only the description is shown.
 */
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_KRAJ_VW", "CIS_ID"), MapTableLoadListAttribute("C_KRAJ_VW", "CIS_ID")]
    public class Ciselnik_Kraj : ZakladniCiselnik
    {
        private string kodKraje;
        [MapColumnAttribute("CIS_KOD")]
        public string KodKraje
        {
            get { return kodKraje; }
            set { kodKraje = value; }
        }

        private string popis;
        [MapColumnAttribute("CIS_POPIS")]
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        /// <summary>
        /// Shows the description only. The code in KodKraje is not part of the display text, and a
        /// null Popis stays null.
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
        private Ciselnik_Kraj() { }

        public Ciselnik_Kraj(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Kraj(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
        #endregion
    }
}
