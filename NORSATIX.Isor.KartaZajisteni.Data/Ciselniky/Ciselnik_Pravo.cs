/*
 * Maps a code list of rights from the view C_PRAVO_VW by CIS_ID and adds nothing to the columns
 * inherited from ZakladniCiselnikKPP.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTable("C_PRAVO_VW", "CIS_ID")]
    [MapTableLoadList("C_PRAVO_VW", "CIS_ID")]
    public class Ciselnik_Pravo : ZakladniCiselnikKPP
    {
        private Ciselnik_Pravo() { }
        public Ciselnik_Pravo(DBLib_Wrapper db, string codeLanguage) : base(db, codeLanguage) { }
        public Ciselnik_Pravo(DBLib_Wrapper db, string codeLanguage, long id) : base(db, codeLanguage, id) { }
    }
}
