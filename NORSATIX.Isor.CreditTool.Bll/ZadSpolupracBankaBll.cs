/*
 * Reads CT_ZADSPOLUPRACBANKA rows through CtBll: either a document's rows ordered by
 * IDZADSPOLUPRACBANKA (empty when none are stored) or one row by its key (null when that key is
 * missing).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadSpolupracBankaBll
    {
        public static List<ZadSpolupracBanka> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadSpolupracBanka>("SELECT * FROM CT_ZADSPOLUPRACBANKA WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADSPOLUPRACBANKA", "IDDOCUMENT", idDocument);
        }

        public static ZadSpolupracBanka GetById(long id)
        {
            return CtBll.Select<ZadSpolupracBanka>("SELECT * FROM CT_ZADSPOLUPRACBANKA WHERE IDZADSPOLUPRACBANKA = @IDZADSPOLUPRACBANKA", "IDZADSPOLUPRACBANKA", id).FirstOrDefault();
        }
    }
}
