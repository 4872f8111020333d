/*
 * Binds the C_LIM_ZAV_RUC_VW view, keyed by CIS_ID, to a code-list item that adds nothing to
 * ZakladniCiselnikKPP beyond its mapping attributes and constructors.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_LIM_ZAV_RUC_VW", "CIS_ID"), MapTableLoadListAttribute("C_LIM_ZAV_RUC_VW", "CIS_ID")]
    public class Ciselnik_LimitZavazkuRucitele : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {

        private Ciselnik_LimitZavazkuRucitele() { }

        public Ciselnik_LimitZavazkuRucitele(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_LimitZavazkuRucitele(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
