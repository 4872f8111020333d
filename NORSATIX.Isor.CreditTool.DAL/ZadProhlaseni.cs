/*
 * Holds only the key, the document id and audit columns.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADPROHLASENI.
    /// </summary>
    public class ZadProhlaseni
    {
        /// <summary>
        /// The key and IdDocument are non-nullable long, so a NULL in either maps to 0.
        /// </summary>
        public long IdZadProhlaseni { get; set; }
        public long IdDocument { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
