/*
 * Binds the C_PODOBA_CP_VW view, keyed by CIS_ID, to a code-list item that adds nothing to
 * ZakladniCiselnikKPP. It only carries the mapping attributes and constructors that pass the
 * database wrapper, language code and optional id to the base.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_PODOBA_CP_VW", "CIS_ID"), MapTableLoadListAttribute("C_PODOBA_CP_VW", "CIS_ID")]
    public class Ciselnik_PodobaCennehoPapiru : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_PodobaCennehoPapiru() { }

        public Ciselnik_PodobaCennehoPapiru(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_PodobaCennehoPapiru(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
