/*
 * Holds one row with three Koment/Zmeny string pairs: PohlZavNeobch, PohlZavObch and TrzbyNakl.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADKOMENTAREKESSK.
    /// </summary>
    public class ZadKomentareKEssk
    {
        public long IdZadKomentareKEssk { get; set; }
        public long IdDocument { get; set; }
        /// <summary>
        /// Every pair is two independent strings, so one may be NULL while the other is set.
        /// </summary>
        public string PohlZavNeobchKoment { get; set; }
        public string PohlZavNeobchZmeny { get; set; }
        public string PohlZavObchKoment { get; set; }
        public string PohlZavObchZmeny { get; set; }
        public string TrzbyNaklKoment { get; set; }
        public string TrzbyNaklZmeny { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
