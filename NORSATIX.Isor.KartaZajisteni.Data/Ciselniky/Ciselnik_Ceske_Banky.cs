/*
 * Binds the C_CESKE_BANKY_VW view, keyed by CIS_ID, to a bank code-list item built on
 * ZakladniCiselnikVydavajiciBanka, and gives it its own text form of code plus description.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_CESKE_BANKY_VW", "CIS_ID"), MapTableLoadListAttribute("C_CESKE_BANKY_VW", "CIS_ID")]
    public class Ciselnik_Ceske_Banky : ZakladniCiselnikVydavajiciBanka
    {
 
        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_Ceske_Banky() { }

        public Ciselnik_Ceske_Banky(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_Ceske_Banky(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }

        /// <summary>
        /// Joins the inherited kod and Popis: kod "K1" with Popis "Banka" gives "K1 - Banka".
        /// Without a kod it shows Popis alone, and with neither it returns an empty string, never
        /// null.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(kod))
            {
                return string.IsNullOrEmpty(Popis) ? string.Empty : Popis;
            }
            else
            {
                return string.Format("{0} - {1}", kod, Popis);
            }
        }

    }
}
