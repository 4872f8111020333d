/*
 * Holds one row with an institution name and a comment, plus audit columns.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADZAVPOSPLKEST.
    /// </summary>
    public class ZadZavPoSplKeSt
    {
        /// <summary>
        /// The key and IdDocument are non-nullable, so a NULL in either maps to 0.
        /// </summary>
        public long IdZadZavPoSplKeSt { get; set; }
        public long IdDocument { get; set; }
        public string Instituce { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
