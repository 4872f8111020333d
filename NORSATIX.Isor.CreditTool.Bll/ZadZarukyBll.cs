/*
 * Reads CT_ZADZARUKY rows, either for one document and exact TYP value or singly by key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadZarukyBll
    {
        /// <summary>
        /// Rows come in IDZADZARUKY order; the list is empty when no row of the document has that
        /// TYP.
        /// </summary>
        public static List<ZadZaruky> GetZaruky(long idDocument, string typ)
        {
            return CtBll.Select<ZadZaruky>("SELECT * FROM CT_ZADZARUKY WHERE IDDOCUMENT = @IDDOCUMENT AND TYP = @TYP ORDER BY IDZADZARUKY", "IDDOCUMENT", idDocument, "TYP", typ);
        }

        public static ZadZaruky GetById(long id)
        {
            return CtBll.Select<ZadZaruky>("SELECT * FROM CT_ZADZARUKY WHERE IDZADZARUKY = @IDZADZARUKY", "IDZADZARUKY", id).FirstOrDefault();
        }
    }
}
