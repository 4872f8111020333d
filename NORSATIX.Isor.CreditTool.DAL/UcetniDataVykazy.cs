/*
 * Holds one row with a season range and a text flag.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_UCETNIDATAVYKAZY.
    /// </summary>
    public class UcetniDataVykazy
    {
        public long IdUcetniDataVykazy { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Not nullable, so a NULL column leaves DateTime.MinValue, which cannot be told apart from
        /// a stored minimum.
        /// </summary>
        public DateTime RcbSeasonFrom { get; set; }
        public DateTime RcbSeasonTo { get; set; }
        public string Sezonni { get; set; }
    }
}
