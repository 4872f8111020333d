/*
 * Returns the CT_ZADZAKVYR row of a document, or null when none is stored.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZakVyrBll
    {
        public static ZadZakVyr GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadZakVyr>("SELECT * FROM CT_ZADZAKVYR WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
