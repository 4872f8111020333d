/*
 * Reads CT_LOAN rows: either every loan of one document ordered by IDLOAN, or a single loan by its
 * IDLOAN key, with null when that key is missing.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class LoanBll
    {
        public static List<Loan> GetByDocumentId(long idDocument)
        {
            return CtBll.Select<Loan>("SELECT * FROM CT_LOAN WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDLOAN", "IDDOCUMENT", idDocument);
        }

        public static Loan GetById(long id)
        {
            return CtBll.Select<Loan>("SELECT * FROM CT_LOAN WHERE IDLOAN = @IDLOAN", "IDLOAN", id).FirstOrDefault();
        }
    }
}
