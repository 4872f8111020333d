/*
 * Returns the CT_ZADFXKOMENTAR row of a document, or null when none exists. Without an ORDER BY,
 * which row is returned when several match is not fixed.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadFxKomentarBll
    {
        public static ZadFxKomentar GetFxKomentar(long idDocument)
        {
            return CtBll.Select<ZadFxKomentar>("SELECT * FROM CT_ZADFXKOMENTAR WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
