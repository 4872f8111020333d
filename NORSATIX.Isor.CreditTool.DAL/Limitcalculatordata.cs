/*
 * Holds one row with two string columns and audit columns, filled by name-based mapping.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_LIMITCALCULATORDATA.
    /// </summary>
    public class Limitcalculatordata
    {
        public long Idlimitcalculatordata { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Strings accept any column value via Convert.ChangeType, so a numeric column arrives in
        /// its ToString form.
        /// </summary>
        public string Firstcomp { get; set; }
        public string Secondcomp { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
