/*
 * Holds one row with identifier, name, person type, two integer shares and a comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADVLASTSTRUKT.
    /// </summary>
    public class ZadVlastStrukt
    {
        public long IdZadVlastStrukt { get; set; }
        public long IdDocument { get; set; }
        public string IcRc { get; set; }
        public string Nazev { get; set; }
        /// <summary>
        /// An int?, so a decimal column value is rounded half to even: 33.5 becomes 34 and 32.5
        /// becomes 32.
        /// </summary>
        public int? PodilHlasPrava { get; set; }
        public int? PodilZaklKap { get; set; }
        public string TypOsoby { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
