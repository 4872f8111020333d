/*
 * Binds the C_TYP_RUCITELE_VW view, keyed by CIS_ID, to a code-list item on ZakladniCiselnikKPP
 * and names two of its ids.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_TYP_RUCITELE_VW", "CIS_ID"), MapTableLoadListAttribute("C_TYP_RUCITELE_VW", "CIS_ID")]
    public class Ciselnik_TypRucitele : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// These are fixed ids of two entries. Any other id has no named member, and casting it to
        /// Typy just gives its number.
        /// </summary>
        public enum Typy
        {
            Zeme = 206,
            StatemPodporovanaInstituce = 207
        }

        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_TypRucitele() { }

        public Ciselnik_TypRucitele(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_TypRucitele(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
