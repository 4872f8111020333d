/*
 * Holds one row with identifier, commodity, currency, name, share, a maturity figure and a sales
 * total.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADODBERATEL.
    /// </summary>
    public class ZadOdberatel
    {
        public long IdZadOdberatel { get; set; }
        public long IdDocument { get; set; }
        public string IcRc { get; set; }
        public string Komodita { get; set; }
        public string Mena { get; set; }
        public string Nazev { get; set; }
        public int? Podil { get; set; }
        /// <summary>
        /// A decimal? figure, unlike the integer Podil and Trzby.
        /// </summary>
        public decimal? Splatnost { get; set; }
        /// <summary>
        /// A long?, so a decimal value such as 2.5 rounds half to even, to 2.
        /// </summary>
        public long? Trzby { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
