/*
 * Holds one row with an amount, identifier, currency, counterparty and comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADZAVNEUVEDVROZV.
    /// </summary>
    public class ZadZavNeuvedVRozv
    {
        public long IdZadZavNeuvedVRozv { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// A decimal?, so a NULL leaves null, and lifted addition with it gives null.
        /// </summary>
        public decimal? Castka { get; set; }
        public string IcRc { get; set; }
        public string Mena { get; set; }
        public string Protistrana { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
