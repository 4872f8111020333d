/*
 * Returns the CT_ZADZPETNYLEASING row of a document, or null when the document has no such row.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZpetnyLeasingBll
    {
        public static ZadZpetnyLeasing GetZpetnyLeasing(long idDocument)
        {
            return CtBll.Select<ZadZpetnyLeasing>("SELECT * FROM CT_ZADZPETNYLEASING WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
