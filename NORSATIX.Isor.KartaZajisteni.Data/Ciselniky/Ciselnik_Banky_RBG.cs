/*
 * Binds the C_BANKY_RBG_VW view, keyed by CIS_ID, to a bank code-list item whose behaviour comes
 * entirely from ZakladniCiselnikVydavajiciBanka. This class only supplies the mapping attributes
 * and passes its constructor arguments to that base.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_BANKY_RBG_VW", "CIS_ID"), MapTableLoadListAttribute("C_BANKY_RBG_VW", "CIS_ID")]
    public class Ciselnik_Banky_RBG : ZakladniCiselnikVydavajiciBanka
    {
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_Banky_RBG() { }

        public Ciselnik_Banky_RBG(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Banky_RBG(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
