/*
 * Abstract base with no members of its own: its constructors only forward the database wrapper,
 * language code and optional id to ZakladniCiselnikKPP.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    public abstract class ZakladniCiselnikVydavajiciBanka : ZakladniCiselnikKPP
    {
        protected ZakladniCiselnikVydavajiciBanka() { }

        public ZakladniCiselnikVydavajiciBanka(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        { }

        public ZakladniCiselnikVydavajiciBanka(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        { }
    }
}
