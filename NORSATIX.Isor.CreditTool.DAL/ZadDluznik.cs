/*
 * Holds one row with an amount, a day count, identifier, name and comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADDLUZNIK.
    /// </summary>
    public class ZadDluznik
    {
        public long IdZadDluznik { get; set; }
        public long IdDocument { get; set; }
        public decimal? Castka { get; set; }
        /// <summary>
        /// A decimal? rather than an integer, so a fractional day count such as 12.5 is kept as it
        /// is.
        /// </summary>
        public decimal? DnyPoSpl { get; set; }
        public string IcRc { get; set; }
        public string Nazev { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
