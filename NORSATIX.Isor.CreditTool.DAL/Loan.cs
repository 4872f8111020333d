/*
 * Holds one row with limit, drawing, annuity and instalment amounts, creditor and product text,
 * plus a display-only string that the mapping does not fill from a column.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_LOAN.
    /// </summary>
    public class Loan
    {
        public long Idloan { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Each amount is decimal?, so a NULL keeps null, and lifted arithmetic such as 100m + null
        /// also yields null.
        /// </summary>
        public decimal? Actuallimit { get; set; }
        public decimal? Actualpumping { get; set; }
        public decimal? Annuity { get; set; }
        public string Creditor { get; set; }
        public string Currencycode { get; set; }
        public string Icrc { get; set; }
        public DateTime? Maturityofcredit { get; set; }
        public string ProductTypeName { get; set; }
        public string Producttypecompletion { get; set; }
        /// <summary>
        /// Matched only to a VYSESPLATEK column; the exact-name lookup never fills
        /// VyseSplatekString, so that one has to be set after loading.
        /// </summary>
        public decimal? VyseSplatek { get; set; }
        /// <summary>
        /// Vyse splatek k zobrazeni (prevedena do meny ucetnich dat); neni sloupcem tabulky.
        /// </summary>
        public string VyseSplatekString { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
