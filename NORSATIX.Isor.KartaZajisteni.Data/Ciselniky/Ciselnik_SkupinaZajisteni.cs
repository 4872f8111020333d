using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    /// <summary>
    /// Collateral-group lookup from C_SKUPINA_ZAJISTENI_VW. It adds KodProKodZajisteni from
    /// CIS_KOD1 to the ZakladniCiselnikKPP fields.
    /// </summary>
    [MapTableLoadListAttribute("C_SKUPINA_ZAJISTENI_VW", "CIS_ID"), MapTableAttribute("C_SKUPINA_ZAJISTENI_VW", "CIS_ID")]
    public class Ciselnik_SkupinaZajisteni : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        public enum SkupinaZajisteni
        {
            Pohledavka = NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni.Pohledavky
        }


        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_SkupinaZajisteni() { }

        public Ciselnik_SkupinaZajisteni(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        /// <summary>
        /// Loads one group by CIS_ID. KodProKodZajisteni is mapped from CIS_KOD1 like the other
        /// columns.
        /// </summary>
        public Ciselnik_SkupinaZajisteni(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }

        /// <summary>
        /// Atribut obšahuje prvních 5 znaků kodu zajištění TypZajisteni neboli rodič
        /// u druhu zajišetni (C_TypZajisteni) je tento atribut rodičem rodiče druhu zajištění
        /// </summary>
        [MapColumnAttribute("CIS_KOD1")]
        public string KodProKodZajisteni { get; set; }
    }
}
