/*
 * Holds one row of eight nullable amounts in four pairs, each with a KDatu variant.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADVYSLPOLOZKYG.
    /// </summary>
    public class ZadVyslPolozkyG
    {
        public long IdZadVyslPolozkyG { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Each property takes the column with its own spelling, so RozpusteniRezerv and
        /// RozpousteniRezervKDatu map from differently spelled columns.
        /// </summary>
        public decimal? RozpousteniOp { get; set; }
        public decimal? RozpousteniOpKDatu { get; set; }
        /// <summary>
        /// A NULL here leaves null even when the KDatu partner has a value.
        /// </summary>
        public decimal? RozpusteniRezerv { get; set; }
        public decimal? RozpousteniRezervKDatu { get; set; }
        public decimal? TvorbaOp { get; set; }
        public decimal? TvorbaOpKDatu { get; set; }
        public decimal? TvorbaRezerv { get; set; }
        public decimal? TvorbaRezervKDatu { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
