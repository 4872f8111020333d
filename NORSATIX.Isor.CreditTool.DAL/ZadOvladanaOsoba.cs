/*
 * Holds one row with identifier, name, two share values, a purchase price, a current value and a
 * comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADOVLADANAOSOBA.
    /// </summary>
    public class ZadOvladanaOsoba
    {
        public long IdZadOvladanaOsoba { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// CenaPorizeni and SoucasnaHodnota are long?, so decimal column values are rounded half to
        /// even when mapped.
        /// </summary>
        public long? CenaPorizeni { get; set; }
        public string IcRc { get; set; }
        public string Nazev { get; set; }
        /// <summary>
        /// The shares are decimal? here, so fractions such as 33.33 survive, unlike the int? shares
        /// in ZadVlastStrukt.
        /// </summary>
        public decimal? PodilHlasPrava { get; set; }
        public decimal? PodilZakKap { get; set; }
        public long? SoucasnaHodnota { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
