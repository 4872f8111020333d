/*
 * Binds the C_MENA_VW view, keyed by CIS_ID, to a currency code-list item on ZakladniCiselnikKPP.
 * It shows the code rather than code plus description, and names two fixed currency ids.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_MENA_VW", "CIS_ID"), MapTableLoadListAttribute("C_MENA_VW", "CIS_ID")]
    public class Ciselnik_Mena : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// CZK takes its number from the shared MenaEnum, so both stay equal. NEVYPLNEN has a fixed
        /// value of -666 that is set here.
        /// </summary>
        public enum Mena
        {
            CZK = NORSATIX.Isor.KartaZajisteni.Common.MenaEnum.CZK,
            NEVYPLNEN = -666
        }

        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_Mena() { }

        public Ciselnik_Mena(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Mena(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }

        /// <summary>
        /// Shows only the code, for example "CZK". Without a code it falls back to Popis, and to an
        /// empty string when that is also missing.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(kod))
            {
                return string.IsNullOrEmpty(Popis) ? string.Empty : Popis;
            }
            else
            {
                return string.Format("{0}", kod);
            }
        }

    }
}
