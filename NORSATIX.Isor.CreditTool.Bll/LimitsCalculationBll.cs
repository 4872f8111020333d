using System;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class LimitsCalculationBll
    {
        /// <summary>
        /// Dokument ma spocitane limity a vsechny jsou devizove (typ limitu FX).
        /// </summary>
        public static bool IsOnlyFXlimit(long idDocument)
        {
            object result = CtBll.GetObject("SELECT COUNT(*) FILTER (WHERE LIMITTYPE <> 'FX') = 0 AND COUNT(*) > 0 FROM CT_LIMITSCALCULATION WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument);
            return Convert.ToBoolean(result);
        }
    }
}
