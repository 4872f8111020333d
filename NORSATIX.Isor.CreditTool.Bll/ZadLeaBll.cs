/*
 * Reads CT_ZADLEA rows: either the document's full list ordered by IDZADLEA (empty when there are
 * no rows) or one row by its IDZADLEA key (null if missing).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadLeaBll
    {
        public static List<ZadLea> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadLea>("SELECT * FROM CT_ZADLEA WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADLEA", "IDDOCUMENT", idDocument);
        }

        public static ZadLea GetById(long id)
        {
            return CtBll.Select<ZadLea>("SELECT * FROM CT_ZADLEA WHERE IDZADLEA = @IDZADLEA", "IDZADLEA", id).FirstOrDefault();
        }
    }
}
