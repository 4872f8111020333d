/*
 * Finds the CT_ZADFXKURZROZDILY row of a document whose TYP equals the given value exactly, or
 * null. When several rows match, only the first is returned.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadFxKurzRozdilyBll
    {
        public static ZadFxKurzRozdily GetFxKurzRozdily(long idDocument, string typ)
        {
            return CtBll.Select<ZadFxKurzRozdily>("SELECT * FROM CT_ZADFXKURZROZDILY WHERE IDDOCUMENT = @IDDOCUMENT AND TYP = @TYP", "IDDOCUMENT", idDocument, "TYP", typ).FirstOrDefault();
        }
    }
}
