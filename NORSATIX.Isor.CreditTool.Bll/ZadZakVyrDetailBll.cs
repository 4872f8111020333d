/*
 * Reads CT_ZADZAKVYRDETAIL rows: the list of one document in IDZADZAKVYRDETAIL order (empty when
 * there are none) or a single row by that key (null if no row matches).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZakVyrDetailBll
    {
        public static List<ZadZakVyrDetail> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadZakVyrDetail>("SELECT * FROM CT_ZADZAKVYRDETAIL WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADZAKVYRDETAIL", "IDDOCUMENT", idDocument);
        }

        public static ZadZakVyrDetail GetById(long id)
        {
            return CtBll.Select<ZadZakVyrDetail>("SELECT * FROM CT_ZADZAKVYRDETAIL WHERE IDZADZAKVYRDETAIL = @IDZADZAKVYRDETAIL", "IDZADZAKVYRDETAIL", id).FirstOrDefault();
        }
    }
}
