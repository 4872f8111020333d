/*
 * Reads CT_ZADDLUZNIK rows: all rows of a document in IDZADDLUZNIK order (an empty list when none
 * exist) or a single row by that key (null when absent).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadDluznikBll
    {
        public static List<ZadDluznik> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadDluznik>("SELECT * FROM CT_ZADDLUZNIK WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADDLUZNIK", "IDDOCUMENT", idDocument);
        }

        public static ZadDluznik GetById(long id)
        {
            return CtBll.Select<ZadDluznik>("SELECT * FROM CT_ZADDLUZNIK WHERE IDZADDLUZNIK = @IDZADDLUZNIK", "IDZADDLUZNIK", id).FirstOrDefault();
        }
    }
}
