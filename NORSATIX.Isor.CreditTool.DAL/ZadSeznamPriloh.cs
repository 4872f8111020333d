/*
 * Holds a key and document id with Edited and Created audit pairs.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADSEZNAMPRILOH.
    /// </summary>
    public class ZadSeznamPriloh
    {
        public long IdZadSeznamPriloh { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// The mapping is by name, so this takes an EDITED column, not MODIFIED.
        /// </summary>
        public DateTime? Edited { get; set; }
        public string EditedBy { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
    }
}
