/*
 * Holds one row with position, name, Rc, a start date and a knowledge text.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADMANAGEMENT.
    /// </summary>
    public class ZadManagement
    {
        public long IdZadManagement { get; set; }
        public long IdDocument { get; set; }
        public string Pozice { get; set; }
        public string PrijmeniAJmeno { get; set; }
        public string Rc { get; set; }
        /// <summary>
        /// Nullable, so a NULL column leaves null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? VeFunkciOd { get; set; }
        public string Znalosti { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
