/*
 * Returns the CT_ZADPOPISPOZUBANK row of a document, or null when the document has no such row
 * stored.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadPopisPozUBankBll
    {
        public static ZadPopisPozUBank GetPopisPozUBank(long idDocument)
        {
            return CtBll.Select<ZadPopisPozUBank>("SELECT * FROM CT_ZADPOPISPOZUBANK WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
