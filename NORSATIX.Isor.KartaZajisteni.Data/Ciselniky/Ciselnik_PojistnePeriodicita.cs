/*
 * Binds the codebook to the C_POJISTNE_PERIODICITA_VW view keyed by CIS_ID. All behaviour is
 * inherited, and the private constructor leaves outside code only the constructors that take a
 * database wrapper.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_POJISTNE_PERIODICITA_VW", "CIS_ID")]
    [MapTableLoadList("C_POJISTNE_PERIODICITA_VW", "CIS_ID")]
    public class Ciselnik_PojistnePeriodicita : ZakladniCiselnikVydavajiciBanka
    {
        private Ciselnik_PojistnePeriodicita() { }

        public Ciselnik_PojistnePeriodicita(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        { }

        public Ciselnik_PojistnePeriodicita(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        { }
    }
}
