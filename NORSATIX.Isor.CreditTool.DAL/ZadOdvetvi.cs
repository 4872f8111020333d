/*
 * Holds two text columns for one document; ZadostOdvetviBll.GetByIdDocument returns this type, or
 * null when the document has no row.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADODVETVI.
    /// </summary>
    public class ZadOdvetvi
    {
        /// <summary>
        /// Filled from an IDZADODVETVI column if the query returns one.
        /// </summary>
        public long IdZadOdvetvi { get; set; }
        public long IdDocument { get; set; }
        public string Konkurence { get; set; }
        public string Podnikani { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
