/*
 * Holds one row with role, identifier, name, representative and comment, all strings, so any
 * column value converts without error.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADBLIZKAOSOBA.
    /// </summary>
    public class ZadBlizkaOsoba
    {
        public long IdZadBlizkaOsoba { get; set; }
        public long IdDocument { get; set; }
        public string FunkceVeSpol { get; set; }
        /// <summary>
        /// A string, so leading zeros of a numeric identifier survive only if the column itself is
        /// text.
        /// </summary>
        public string IcRc { get; set; }
        public string Nazev { get; set; }
        public string Zastupce { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
