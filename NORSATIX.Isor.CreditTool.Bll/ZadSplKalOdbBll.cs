/*
 * Reads CT_ZADSPLKALODB rows through CtBll: the list for a document in IDZADSPLKALODB order (empty
 * when none exist) or a single row by its key (null when absent).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadSplKalOdbBll
    {
        public static List<ZadSplKalOdb> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadSplKalOdb>("SELECT * FROM CT_ZADSPLKALODB WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADSPLKALODB", "IDDOCUMENT", idDocument);
        }

        public static ZadSplKalOdb GetById(long id)
        {
            return CtBll.Select<ZadSplKalOdb>("SELECT * FROM CT_ZADSPLKALODB WHERE IDZADSPLKALODB = @IDZADSPLKALODB", "IDZADSPLKALODB", id).FirstOrDefault();
        }
    }
}
