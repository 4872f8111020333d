/*
 * Returns the CT_ZADSEZNAMPRILOH row of a document as one object, or null when none exists.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadPrilohyBll
    {
        public static ZadSeznamPriloh GetSeznam(long idDocument)
        {
            return CtBll.Select<ZadSeznamPriloh>("SELECT * FROM CT_ZADSEZNAMPRILOH WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
