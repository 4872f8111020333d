/*
 * Returns the first CT_LIMITCALCULATORDATA row of a document, or null when the document has no row
 * in that table.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class LimitCalculatorDataBll
    {
        public static Limitcalculatordata GetByDocumentId(long idDocument)
        {
            return CtBll.Select<Limitcalculatordata>("SELECT * FROM CT_LIMITCALCULATORDATA WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
