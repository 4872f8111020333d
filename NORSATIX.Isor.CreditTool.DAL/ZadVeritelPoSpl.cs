/*
 * Holds one row with an amount, a day count, a name and an identifier.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADVERITELPOSPL.
    /// </summary>
    public class ZadVeritelPoSpl
    {
        public long IdZadVeritelPoSpl { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Castka and DnyPoSpl are decimal?, so a NULL leaves null and fractions such as 12.5 days
        /// are kept.
        /// </summary>
        public decimal? Castka { get; set; }
        public decimal? DnyPoSpl { get; set; }
        public string Dodavatel { get; set; }
        public string IcRc { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
