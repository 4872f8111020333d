/*
 * Holds one wide row of 70 nullable amounts for one document; ZavazkyPohledavkyBll.GetByIdDocument
 * returns it or null. The lookup is by name, so each column must match its property's spelling, or
 * that value stays null without any error.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZAVAZKYPOHLEDAVKY.
    /// </summary>
    public class ZavazkyPohledavky
    {
        /// <summary>
        /// Not nullable, so a NULL key maps to 0.
        /// </summary>
        public long IdZavazkyPohledavky { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Each of these five lines holds the PosObd and AktObd variants of one item, all decimal?,
        /// so a NULL column leaves null rather than 0.
        /// </summary>
        public decimal? PohlObchStykPosObd { get; set; } public decimal? PohlObchStykAktObd { get; set; }
        /// <summary>
        /// Lifted arithmetic propagates null, so PohlObchStykAktObd minus OpravnePolozkyAktObd
        /// gives null if either is null, while 100 minus 20 gives 80.
        /// </summary>
        public decimal? OpravnePolozkyPosObd { get; set; } public decimal? OpravnePolozkyAktObd { get; set; }
        public decimal? PoskytnuteZalohyPosObd { get; set; } public decimal? PoskytnuteZalohyAktObd { get; set; }
        public decimal? ZavObchStykPosObd { get; set; } public decimal? ZavObchStykAktObd { get; set; }
        public decimal? PrijateZalohyPosObd { get; set; } public decimal? PrijateZalohyAktObd { get; set; }
        /// <summary>
        /// From here each line holds four values, PosObd, PosObdP, AktObd and AktObdP, across
        /// fifteen lines, which makes sixty properties.
        /// </summary>
        public decimal? PohlDoSplPosObd { get; set; } public decimal? PohlDoSplPosObdP { get; set; } public decimal? PohlDoSplAktObd { get; set; } public decimal? PohlDoSplAktObdP { get; set; }
        public decimal? PohlPoSplPosObd { get; set; } public decimal? PohlPoSplPosObdP { get; set; } public decimal? PohlPoSplAktObd { get; set; } public decimal? PohlPoSplAktObdP { get; set; }
        /// <summary>
        /// The Do30, Do90, Do180, Do360 and Nad360 lines repeat the same four-column shape, so a
        /// new bucket needs four properties with matching column names.
        /// </summary>
        public decimal? PohlPoSplDo30PosObd { get; set; } public decimal? PohlPoSplDo30PosObdP { get; set; } public decimal? PohlPoSplDo30AktObd { get; set; } public decimal? PohlPoSplDo30AktObdP { get; set; }
        public decimal? PohlPoSplDo90PosObd { get; set; } public decimal? PohlPoSplDo90PosObdP { get; set; } public decimal? PohlPoSplDo90AktObd { get; set; } public decimal? PohlPoSplDo90AktObdP { get; set; }
        public decimal? PohlPoSplDo180PosObd { get; set; } public decimal? PohlPoSplDo180PosObdP { get; set; } public decimal? PohlPoSplDo180AktObd { get; set; } public decimal? PohlPoSplDo180AktObdP { get; set; }
        public decimal? PohlPoSplDo360PosObd { get; set; } public decimal? PohlPoSplDo360PosObdP { get; set; } public decimal? PohlPoSplDo360AktObd { get; set; } public decimal? PohlPoSplDo360AktObdP { get; set; }
        public decimal? PohlPoSplNad360PosObd { get; set; } public decimal? PohlPoSplNad360PosObdP { get; set; } public decimal? PohlPoSplNad360AktObd { get; set; } public decimal? PohlPoSplNad360AktObdP { get; set; }
        /// <summary>
        /// Like the others, these are independent decimal? values; a P variant can be set while its
        /// base value is null.
        /// </summary>
        public decimal? PodilPohNad90PosObd { get; set; } public decimal? PodilPohNad90PosObdP { get; set; } public decimal? PodilPohNad90AktObd { get; set; } public decimal? PodilPohNad90AktObdP { get; set; }
        /// <summary>
        /// The Zav lines mirror the Pohl lines from PohlDoSpl to PohlPoSplNad360 with the same four
        /// suffixes.
        /// </summary>
        public decimal? ZavDoSplPosObd { get; set; } public decimal? ZavDoSplPosObdP { get; set; } public decimal? ZavDoSplAktObd { get; set; } public decimal? ZavDoSplAktObdP { get; set; }
        public decimal? ZavPoSplPosObd { get; set; } public decimal? ZavPoSplPosObdP { get; set; } public decimal? ZavPoSplAktObd { get; set; } public decimal? ZavPoSplAktObdP { get; set; }
        public decimal? ZavPoSplDo30PosObd { get; set; } public decimal? ZavPoSplDo30PosObdP { get; set; } public decimal? ZavPoSplDo30AktObd { get; set; } public decimal? ZavPoSplDo30AktObdP { get; set; }
        public decimal? ZavPoSplDo90PosObd { get; set; } public decimal? ZavPoSplDo90PosObdP { get; set; } public decimal? ZavPoSplDo90AktObd { get; set; } public decimal? ZavPoSplDo90AktObdP { get; set; }
        public decimal? ZavPoSplDo180PosObd { get; set; } public decimal? ZavPoSplDo180PosObdP { get; set; } public decimal? ZavPoSplDo180AktObd { get; set; } public decimal? ZavPoSplDo180AktObdP { get; set; }
        public decimal? ZavPoSplDo360PosObd { get; set; } public decimal? ZavPoSplDo360PosObdP { get; set; } public decimal? ZavPoSplDo360AktObd { get; set; } public decimal? ZavPoSplDo360AktObdP { get; set; }
        /// <summary>
        /// Summing all buckets of one period with + yields null if any bucket is null; for example,
        /// 10 + 20 + null is null.
        /// </summary>
        public decimal? ZavPoSplNad360PosObd { get; set; } public decimal? ZavPoSplNad360PosObdP { get; set; } public decimal? ZavPoSplNad360AktObd { get; set; } public decimal? ZavPoSplNad360AktObdP { get; set; }
        /// <summary>
        /// Nullable, so a NULL column leaves null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
