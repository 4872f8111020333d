/*
 * Holds one row with a Typ text and four nullable amounts.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADFXKURZROZDILY.
    /// </summary>
    public class ZadFxKurzRozdily
    {
        public long IdZadFxKurzRozdily { get; set; }
        public long IdDocument { get; set; }
        public string Typ { get; set; }
        /// <summary>
        /// Each of the four amounts is nullable on its own, so a missing one stays null, and
        /// summing with + then yields null.
        /// </summary>
        public decimal? AktObdNerealizovane { get; set; }
        public decimal? AktObdRealizovane { get; set; }
        public decimal? MinObdNerealizovane { get; set; }
        public decimal? MinObdRealizovane { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
