/*
 * Reads CT_ZADSPLKALPRIJAT rows: every row of a document sorted by IDZADSPLKALPRIJAT (an empty
 * list if there are none) or one row by that key (null if no row has it).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadSplKalPrijatBll
    {
        public static List<ZadSplKalPrijat> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadSplKalPrijat>("SELECT * FROM CT_ZADSPLKALPRIJAT WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADSPLKALPRIJAT", "IDDOCUMENT", idDocument);
        }

        public static ZadSplKalPrijat GetById(long id)
        {
            return CtBll.Select<ZadSplKalPrijat>("SELECT * FROM CT_ZADSPLKALPRIJAT WHERE IDZADSPLKALPRIJAT = @IDZADSPLKALPRIJAT", "IDZADSPLKALPRIJAT", id).FirstOrDefault();
        }
    }
}
