/*
 * Holds one row with identifier, company, subject, currency, security, the original amount and
 * three maturity amounts.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADLEA.
    /// </summary>
    public class ZadLea
    {
        public long IdZadLea { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// The month and year are separate int? columns, so either can be null alone; building a
        /// date from them needs both to have a value.
        /// </summary>
        public int? DatumPorizeniMesic { get; set; }
        public int? DatumPorizeniRok { get; set; }
        public string IcRc { get; set; }
        public int? KonecnaSplMesic { get; set; }
        public int? KonecnaSplRok { get; set; }
        public string LeasingovaSpol { get; set; }
        public string Mena { get; set; }
        public string Predmet { get; set; }
        public decimal? PuvodniVyse { get; set; }
        /// <summary>
        /// The Akt, Nasl and DalsiRoky amounts are independent decimal? values; a total over them
        /// is null if any one is null.
        /// </summary>
        public decimal? SplatnostAktRok { get; set; }
        public decimal? SplatnostNaslRok { get; set; }
        public decimal? SplatnostDalsiRoky { get; set; }
        public string Zajisteni { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
