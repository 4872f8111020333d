using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    /// <summary>
    /// Reads CT_ZADMANAGEMENT rows through CtBll: either all rows of a document ordered by
    /// IDZADMANAGEMENT (empty when there are none) or a single row by its key (null when absent).
    /// </summary>
    public static class ZadostManagementUcetnictviBll
    {
        public static List<ZadManagement> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadManagement>("SELECT * FROM CT_ZADMANAGEMENT WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADMANAGEMENT", "IDDOCUMENT", idDocument);
        }

        public static ZadManagement GetById(long id)
        {
            return CtBll.Select<ZadManagement>("SELECT * FROM CT_ZADMANAGEMENT WHERE IDZADMANAGEMENT = @IDZADMANAGEMENT", "IDZADMANAGEMENT", id).FirstOrDefault();
        }
    }
}
