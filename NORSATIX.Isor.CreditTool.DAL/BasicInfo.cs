/*
 * Carries one row as typed properties; when read through CtData.Select, each column fills the
 * property of the same name, regardless of case.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_BASICINFO.
    /// </summary>
    public class BasicInfo
    {
        public long IdBasicInfo { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Set through Convert.ChangeType to bool, so a numeric 1 gives true and 0 gives false,
        /// while NULL leaves null.
        /// </summary>
        public bool? Isgcc { get; set; }
        public string Rating { get; set; }
        public string Ratingtype { get; set; }
        public string Season { get; set; }
        public DateTime? Created { get; set; }
        public string Createdby { get; set; }
        public DateTime? Modifydate { get; set; }
        public string Modifyby { get; set; }
    }
}
