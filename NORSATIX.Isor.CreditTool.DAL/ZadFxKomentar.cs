/*
 * Holds one row with a single comment string and audit columns, mapped by column name.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADFXKOMENTAR.
    /// </summary>
    public class ZadFxKomentar
    {
        public long IdZadFxKomentar { get; set; }
        public long IdDocument { get; set; }
        public string KomentarFxRiziko { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
