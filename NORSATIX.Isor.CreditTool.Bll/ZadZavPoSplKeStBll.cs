/*
 * Reads CT_ZADZAVPOSPLKEST rows: the document's rows in IDZADZAVPOSPLKEST order (an empty list
 * when none are stored) or a single row by that key (null if missing).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZavPoSplKeStBll
    {
        public static List<ZadZavPoSplKeSt> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadZavPoSplKeSt>("SELECT * FROM CT_ZADZAVPOSPLKEST WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADZAVPOSPLKEST", "IDDOCUMENT", idDocument);
        }

        public static ZadZavPoSplKeSt GetById(long id)
        {
            return CtBll.Select<ZadZavPoSplKeSt>("SELECT * FROM CT_ZADZAVPOSPLKEST WHERE IDZADZAVPOSPLKEST = @IDZADZAVPOSPLKEST", "IDZADZAVPOSPLKEST", id).FirstOrDefault();
        }
    }
}
