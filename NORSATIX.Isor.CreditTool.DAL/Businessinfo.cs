/*
 * Holds one row with a single nullable flag and audit columns, filled by name-based mapping.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_BUSINESSINFO.
    /// </summary>
    public class Businessinfo
    {
        public long Idbusinessinfo { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// NULL stays null here, so an unset flag is kept apart from false.
        /// </summary>
        public bool? Czkonly { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
