/*
 * Maps the C_ANO_NE_NA_VW codebook, keyed by CIS_ID, and turns its three fixed item ids into a yes
 * flag and a display text.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_ANO_NE_NA_VW", "CIS_ID")]
    [MapTableLoadList("C_ANO_NE_NA_VW", "CIS_ID")]
    public class Ciselnik_AnoNeNA : ZakladniCiselnikKPP
    {
        enum AnoNeNA
        {
            Ano = 710,
            Ne = 711,
            NA = 712
        }

        /// <summary>
        /// True only for the Ano id; Ne and NA both give false.
        /// </summary>
        public bool Ano
        {
            get { return this.Id == (long)AnoNeNA.Ano; }
        }



        public override string DisplayField
        {
            get
            {
                // Any id outside the three enum values displays as an empty string.
                switch (this.Id)
                {
                    case (long)AnoNeNA.Ano:
                        return "Ano";
                    case (long)AnoNeNA.Ne:
                        return "Ne";
                    case (long)AnoNeNA.NA:
                        return "N/A";
                    default:
                        return "";
                }
            }
        }

        private Ciselnik_AnoNeNA() { }

        public Ciselnik_AnoNeNA(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        { }

        public Ciselnik_AnoNeNA(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        { }
    }
}
