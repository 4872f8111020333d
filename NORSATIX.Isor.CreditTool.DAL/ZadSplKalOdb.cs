/*
 * Holds one row with identifier, frequency id, maturity date, name, instalment, rate, security,
 * balance and comment.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADSPLKALODB.
    /// </summary>
    public class ZadSplKalOdb
    {
        public long IdZadSplKalOdb { get; set; }
        public long IdDocument { get; set; }
        public string IcRc { get; set; }
        /// <summary>
        /// A long? id; NULL stays null, and a decimal value would be rounded half to even.
        /// </summary>
        public long? IdFrekvenceSpl { get; set; }
        public DateTime? KonSplatnost { get; set; }
        public string Nazev { get; set; }
        /// <summary>
        /// Splatka, UrokSazba and Zustatek are independent decimal? values.
        /// </summary>
        public decimal? Splatka { get; set; }
        public decimal? UrokSazba { get; set; }
        public string Zajisteni { get; set; }
        public decimal? Zustatek { get; set; }
        public string Komentar { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
