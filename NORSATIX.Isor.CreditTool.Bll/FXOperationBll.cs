/*
 * Reads CT_FXOPERATION rows for a document, split into two lists by the exact OPERATIONTYPE value,
 * and also looks up a single row by its key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class FXOperationBll
    {
        /// <summary>
        /// Returns only rows whose OPERATIONTYPE is exactly 'Entry', in IDFXOPERATION order, or an
        /// empty list when the document has none.
        /// </summary>
        public static List<Fxoperation> GetEntryOperationByDocumentId(long idDocument)
        {
            return CtBll.Select<Fxoperation>("SELECT * FROM CT_FXOPERATION WHERE IDDOCUMENT = @IDDOCUMENT AND OPERATIONTYPE = 'Entry' ORDER BY IDFXOPERATION", "IDDOCUMENT", idDocument);
        }

        public static List<Fxoperation> GetExpenseOperationByDocumentId(long idDocument)
        {
            return CtBll.Select<Fxoperation>("SELECT * FROM CT_FXOPERATION WHERE IDDOCUMENT = @IDDOCUMENT AND OPERATIONTYPE = 'Expense' ORDER BY IDFXOPERATION", "IDDOCUMENT", idDocument);
        }

        /// <summary>
        /// Returns null when no row has the key.
        /// </summary>
        public static Fxoperation GetById(long id)
        {
            return CtBll.Select<Fxoperation>("SELECT * FROM CT_FXOPERATION WHERE IDFXOPERATION = @IDFXOPERATION", "IDFXOPERATION", id).FirstOrDefault();
        }
    }
}
