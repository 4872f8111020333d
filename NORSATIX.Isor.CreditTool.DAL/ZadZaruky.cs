/*
 * Holds one row with a Typ, an amount, currency, two named and identified parties, a validity date
 * and a comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADZARUKY.
    /// </summary>
    public class ZadZaruky
    {
        public long IdZadZaruky { get; set; }
        public long IdDocument { get; set; }
        public string Typ { get; set; }
        public decimal? Castka { get; set; }
        /// <summary>
        /// The two identifier properties are spelled differently, IcRc and IcoRc, and each maps
        /// only from the column with its own name.
        /// </summary>
        public string IcRcRucitelRuceny { get; set; }
        public string IcoRcVeritelBeneficient { get; set; }
        public string Mena { get; set; }
        public string NazevRucitelRuceny { get; set; }
        public string NazevVeritelBeneficient { get; set; }
        /// <summary>
        /// Nullable, so a NULL column leaves null instead of DateTime.MinValue.
        /// </summary>
        public DateTime? PlatnostDo { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
