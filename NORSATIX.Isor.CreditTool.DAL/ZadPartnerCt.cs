/*
 * Holds a name and identifier pair keyed by IdZadPartnerCt.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADPARTNERCT.
    /// </summary>
    public class ZadPartnerCt
    {
        /// <summary>
        /// No IdDocument property exists here, so an IDDOCUMENT column in a result is skipped.
        /// </summary>
        public long IdZadPartnerCt { get; set; }
        public string Nazev { get; set; }
        public string IcRc { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
