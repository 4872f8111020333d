/*
 * Maps the security status code list from C_STATUS_ZAJISTENI_VW by CIS_ID, using only the
 * inherited ZakladniCiselnikKPP columns.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTable("C_STATUS_ZAJISTENI_VW", "CIS_ID")]
    [MapTableLoadList("C_STATUS_ZAJISTENI_VW", "CIS_ID")]
    public class Ciselnik_StatusZajisteni : ZakladniCiselnikKPP
    {
        /// <summary>
        /// Gives the status value 2401 a name, and that value is the only member.
        /// </summary>
        public enum StatusZaznamuEnum
        {
            StavECA_Uzavrena = 2401
        }

        private Ciselnik_StatusZajisteni() { }
        public Ciselnik_StatusZajisteni(DBLib_Wrapper db, string codeLanguage) : base(db, codeLanguage) { }
        public Ciselnik_StatusZajisteni(DBLib_Wrapper db, string codeLanguage, long id) : base(db, codeLanguage, id) { }
    }
}
