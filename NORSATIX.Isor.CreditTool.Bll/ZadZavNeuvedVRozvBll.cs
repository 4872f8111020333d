/*
 * Reads CT_ZADZAVNEUVEDVROZV rows through CtBll: every row of a document sorted by
 * IDZADZAVNEUVEDVROZV (empty if none exist) or one row by its key (null when no row carries it).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZavNeuvedVRozvBll
    {
        public static List<ZadZavNeuvedVRozv> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadZavNeuvedVRozv>("SELECT * FROM CT_ZADZAVNEUVEDVROZV WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADZAVNEUVEDVROZV", "IDDOCUMENT", idDocument);
        }

        public static ZadZavNeuvedVRozv GetById(long id)
        {
            return CtBll.Select<ZadZavNeuvedVRozv>("SELECT * FROM CT_ZADZAVNEUVEDVROZV WHERE IDZADZAVNEUVEDVROZV = @IDZADZAVNEUVEDVROZV", "IDZADZAVNEUVEDVROZV", id).FirstOrDefault();
        }
    }
}
