/*
 * Holds one row linking two partners through row and column ids, with a value, payment and
 * schedule fields.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADVNITROSKUPPOLOZKY.
    /// </summary>
    public class ZadVnitroskupPolozky
    {
        public long IdZadVnitroskupPolozky { get; set; }
        public long IdDocument { get; set; }
        public string Typ { get; set; }
        public long? Hodnota { get; set; }
        public long? IdFrekvenceSpl { get; set; }
        /// <summary>
        /// Not nullable, so a NULL column maps to 0, which is indistinguishable from a real id of
        /// 0.
        /// </summary>
        public long IdPartnerRadek { get; set; }
        public long IdPartnerSloupec { get; set; }
        /// <summary>
        /// Not nullable, so a NULL column leaves false; a numeric 1 converts to true.
        /// </summary>
        public bool PartnerRadekZEssk { get; set; }
        public bool PartnerSloupecZEssk { get; set; }
        public string PlatMoralka { get; set; }
        /// <summary>
        /// The schedule and rate amounts are decimal?, so a NULL leaves null.
        /// </summary>
        public decimal? SplKalSplatka { get; set; }
        public decimal? SplKalZustatek { get; set; }
        public DateTime? Splatnost { get; set; }
        public decimal? UrokSazba { get; set; }
        public string Zajisteni { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
