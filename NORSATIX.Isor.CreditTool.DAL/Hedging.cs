/*
 * Holds one row with comment, currency, end date and price, each nullable or a string, so a NULL
 * column never fails the mapping.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_HEDGING.
    /// </summary>
    public class Hedging
    {
        public long Idhedging { get; set; }
        public long IdDocument { get; set; }
        public string Commentary { get; set; }
        public string Currencycode { get; set; }
        /// <summary>
        /// A string column would be parsed by Convert.ChangeType with the current culture; NULL
        /// leaves null.
        /// </summary>
        public DateTime? Ending { get; set; }
        public decimal? Price { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
