/*
 * Fetches the CT_PREGRADINGCALCULATION row of a document with one single-table query and no joins,
 * or null when no row exists.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class PregradingCalculationBll
    {
        public static PregradingCalculation GetFullByIdDocument(long idDocument)
        {
            return CtBll.Select<PregradingCalculation>("SELECT * FROM CT_PREGRADINGCALCULATION WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
