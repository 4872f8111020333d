/*
 * Holds one row per operation with text columns, a nullable decimal price and audit columns,
 * mapped by column name.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_FXOPERATION.
    /// </summary>
    public class Fxoperation
    {
        public long Idfxoperation { get; set; }
        public long IdDocument { get; set; }
        public string Operationtype { get; set; }
        public string Commentary { get; set; }
        public string Currencycode { get; set; }
        /// <summary>
        /// Convert.ChangeType makes any numeric column value decimal; NULL stays null rather than
        /// 0.
        /// </summary>
        public decimal? Price { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
