using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZAVAZKYPOHLEDAVKY.
    /// </summary>
    public class ZavazkyPohledavky
    {
        public long IdZavazkyPohledavky { get; set; }
        public long IdDocument { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
