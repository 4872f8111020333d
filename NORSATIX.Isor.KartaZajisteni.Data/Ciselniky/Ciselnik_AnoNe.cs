/*
 * Maps rows of the C_ANO_NE_VW view to a yes/no code-list item and converts between its two fixed
 * ids, .NET bool values and text. The instance members Ano and DisplayField read the Id that the
 * base class fills. The static helpers GetId, GetById and FromBoolToString need no instance, so
 * callers can translate values without loading a row.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_ANO_NE_VW", "CIS_ID"), MapTableLoadListAttribute("C_ANO_NE_VW", "CIS_ID")]
    public class Ciselnik_AnoNe : NORSATIX.Isor.Common.Data.ZakladniCiselnikKPP
    {
        /// <summary>
        /// These two ids are the only ones the class treats as meaningful; any other Id counts as
        /// neither yes nor no.
        /// </summary>
        enum AnoNe
        {
            Ano = 194,
            Ne = 195
        }

        /// <summary>
        /// True only when Id equals 194; 195 and every id outside the pair give false.
        /// </summary>
        public bool Ano { get { return (Id == (long)AnoNe.Ano) ? true : false; } }

        /// <summary>
        /// Vraci Id ciselniku na zaklade zadaneho hodnoty ano/ne
        /// </summary>
        public static int GetId(bool ano)
        {
            return ano ? (int)Ciselnik_AnoNe.AnoNe.Ano : (int)Ciselnik_AnoNe.AnoNe.Ne ;
        }

        public static string FromBoolToString(bool ano)
        {
            if (ano)
                return "Ano";
            else
                return "Ne";
        }

        /// <summary>
        /// TryParse leaves id_value at 0 for null or non-numeric text, so such input falls through
        /// to null, as does "196". "194" gives true and "195" gives false.
        /// </summary>
        public static bool? GetById(string id)
        {
            long id_value;
            long.TryParse(id, out id_value);

            if (id_value == (long)AnoNe.Ano)
                return true;
            else if (id_value == (long)AnoNe.Ne)
                return false;
            else
                return null;
        }

        public override string DisplayField
        {
            get
            {
                // An id outside the pair shows as an empty string rather than a yes/no word.
                if (Id == (long)AnoNe.Ano)
                    return "Ano";
                else if (Id == (long)AnoNe.Ne)
                    return "Ne";
                else
                    return "";
            }
        }

        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_AnoNe() { }

        public Ciselnik_AnoNe(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
        }

        public Ciselnik_AnoNe(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
        }
    }
}
