/*
 * Binds the C_MIDAS_TS_VW view, keyed by CIS_ID, to a code-list item that adds nothing to
 * ZakladniCiselnikKPP beyond its mapping attributes and constructors.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_MIDAS_TS_VW", "CIS_ID"), MapTableLoadListAttribute("C_MIDAS_TS_VW", "CIS_ID")]
    public class Ciselnik_MidasTS : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_MidasTS() { }

        public Ciselnik_MidasTS(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_MidasTS(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
