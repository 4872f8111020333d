/*
 * Holds one text column for a document, plus audit columns.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADZAKVYR.
    /// </summary>
    public class ZadZakVyr
    {
        public long IdZadZakVyr { get; set; }
        public long IdDocument { get; set; }
        public string ZakazovaVyroba { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
