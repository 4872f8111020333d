/*
 * Binds the C_STAV_ZAJISTENI_VW view, keyed by CIS_ID, to a code-list item on ZakladniCiselnikKPP
 * and names some of its ids through an enum.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_STAV_ZAJISTENI_VW", "CIS_ID"), MapTableLoadListAttribute("C_STAV_ZAJISTENI_VW", "CIS_ID")]
    public class Ciselnik_StavZajisteni : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// Every value comes from the shared StavZajisteni enum. Rozpracovany and Rozpracovane
        /// share one number, and Zruseny takes the number of Sparovany, so casting such a number
        /// back yields only one of the names that share it.
        /// </summary>
        public enum StavZajisteni
        {
            Rozpracovany = NORSATIX.Isor.KartaZajisteni.Common.StavZajisteni.Rozpracovany,
            Rozpracovane = NORSATIX.Isor.KartaZajisteni.Common.StavZajisteni.Rozpracovany,
            Overeny = NORSATIX.Isor.KartaZajisteni.Common.StavZajisteni.Overeny,
            Zruseny = NORSATIX.Isor.KartaZajisteni.Common.StavZajisteni.Sparovany
        }

        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_StavZajisteni() { }

        public Ciselnik_StavZajisteni(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_StavZajisteni(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
