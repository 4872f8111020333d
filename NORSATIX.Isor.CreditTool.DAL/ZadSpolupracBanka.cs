/*
 * Holds one row with a bank name, a turnover amount and a comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADSPOLUPRACBANKA.
    /// </summary>
    public class ZadSpolupracBanka
    {
        public long IdZadSpolupracBanka { get; set; }
        public long IdDocument { get; set; }
        public string Banka { get; set; }
        /// <summary>
        /// A decimal?, so a NULL column leaves null and is not read as zero turnover.
        /// </summary>
        public decimal? Obrat { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
