/*
 * Fetches the ZadOdvetvi row of one document by binding idDocument to @IDDOCUMENT, and
 * FirstOrDefault gives null when no row matches.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadostOdvetviBll
    {
        public static ZadOdvetvi GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadOdvetvi>("SELECT * FROM CT_ZADODVETVI WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
