/*
 * Returns the CT_ZADPROHLASENI row kept for a document, or null when the document has none.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadProhlaseniBll
    {
        public static ZadProhlaseni GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadProhlaseni>("SELECT * FROM CT_ZADPROHLASENI WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
