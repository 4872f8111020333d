/*
 * Holds one ordered line with a name, two nullable amounts and a comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_VWZADVYSLEDAKTUKAZ.
    /// </summary>
    public class VwZadVysledAktUkaz
    {
        public long IdVwZadVysledAktUkaz { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// If the column is decimal, Convert rounds half to even, so 2.5 becomes 2 and 3.5 becomes
        /// 4.
        /// </summary>
        public int? Poradi { get; set; }
        public string Nazev { get; set; }
        public decimal? AktObdobi { get; set; }
        public decimal? PristiRok { get; set; }
        public string Komentar { get; set; }
    }
}
