/*
 * Reads CT_ZADODBERATEL rows through CtBll: all rows of one document in IDZADODBERATEL order (an
 * empty list when none) or a single row by that key (null when absent).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadOdberatelBll
    {
        public static List<ZadOdberatel> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadOdberatel>("SELECT * FROM CT_ZADODBERATEL WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADODBERATEL", "IDDOCUMENT", idDocument);
        }

        public static ZadOdberatel GetById(long id)
        {
            return CtBll.Select<ZadOdberatel>("SELECT * FROM CT_ZADODBERATEL WHERE IDZADODBERATEL = @IDZADODBERATEL", "IDZADODBERATEL", id).FirstOrDefault();
        }
    }
}
