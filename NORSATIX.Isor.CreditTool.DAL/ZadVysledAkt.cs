/*
 * Holds one row with two nullable dates and two text columns.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADVYSLEDAKT.
    /// </summary>
    public class ZadVysledAkt
    {
        public long IdZadVysledAkt { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Nullable, so a NULL column leaves null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? KonecAktUcObd { get; set; }
        public DateTime? KonecPristihoHospRoku { get; set; }
        public string NutneInvestice { get; set; }
        public string VykazyKDispozici { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
