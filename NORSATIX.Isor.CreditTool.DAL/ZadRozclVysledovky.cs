/*
 * Holds one named line with a Typ text and two nullable amounts.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADROZCLVYSLEDOVKY.
    /// </summary>
    public class ZadRozclVysledovky
    {
        public long IdZadRozclVysledovky { get; set; }
        public long IdDocument { get; set; }
        public string Typ { get; set; }
        /// <summary>
        /// KDatu and KeKonciRoku are separate decimal? values; one may be set without the other.
        /// </summary>
        public decimal? KDatu { get; set; }
        public decimal? KeKonciRoku { get; set; }
        public string NazevPolozky { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
