/*
 * Reads CT_ZADBLIZKAOSOBA rows through CtBll: either the list for a document ordered by
 * IDZADBLIZKAOSOBA (empty if none) or one row by that key (null if missing).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadBlizkaOsobaBll
    {
        public static List<ZadBlizkaOsoba> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadBlizkaOsoba>("SELECT * FROM CT_ZADBLIZKAOSOBA WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADBLIZKAOSOBA", "IDDOCUMENT", idDocument);
        }

        public static ZadBlizkaOsoba GetById(long id)
        {
            return CtBll.Select<ZadBlizkaOsoba>("SELECT * FROM CT_ZADBLIZKAOSOBA WHERE IDZADBLIZKAOSOBA = @IDZADBLIZKAOSOBA", "IDZADBLIZKAOSOBA", id).FirstOrDefault();
        }
    }
}
