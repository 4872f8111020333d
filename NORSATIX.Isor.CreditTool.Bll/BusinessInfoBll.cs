/*
 * Returns the CT_BUSINESSINFO row of the given document through CtBll.Select: the first row found,
 * or null when the document has none.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class BusinessInfoBll
    {
        public static Businessinfo GetByDocumentId(long idDocument)
        {
            return CtBll.Select<Businessinfo>("SELECT * FROM CT_BUSINESSINFO WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
