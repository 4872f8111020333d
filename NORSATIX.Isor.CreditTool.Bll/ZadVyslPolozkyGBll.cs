/*
 * Returns the CT_ZADVYSLPOLOZKYG row of a document, or null when the document has no such row.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadVyslPolozkyGBll
    {
        public static ZadVyslPolozkyG GetVyslPolozkyG(long idDocument)
        {
            return CtBll.Select<ZadVyslPolozkyG>("SELECT * FROM CT_ZADVYSLPOLOZKYG WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
