/*
 * Reads CT_ZADDODAVATEL rows through CtBll: the document's rows sorted by IDZADDODAVATEL (empty
 * when none are stored) or one row by its key (null if no row matches).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadDodavatelBll
    {
        public static List<ZadDodavatel> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadDodavatel>("SELECT * FROM CT_ZADDODAVATEL WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADDODAVATEL", "IDDOCUMENT", idDocument);
        }

        public static ZadDodavatel GetById(long id)
        {
            return CtBll.Select<ZadDodavatel>("SELECT * FROM CT_ZADDODAVATEL WHERE IDZADDODAVATEL = @IDZADDODAVATEL", "IDZADDODAVATEL", id).FirstOrDefault();
        }
    }
}
