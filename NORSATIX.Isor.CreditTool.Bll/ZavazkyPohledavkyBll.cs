/*
 * Fetches one document's ZavazkyPohledavky row through @IDDOCUMENT. It gives null when nothing
 * matches, and an unspecified first row when several match.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZavazkyPohledavkyBll
    {
        public static ZavazkyPohledavky GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZavazkyPohledavky>("SELECT * FROM CT_ZAVAZKYPOHLEDAVKY WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
