/*
 * Returns the CT_ZADKOMENTAREKESSK row stored for a document, or null when the document has no
 * such row.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadKomentareKEsskBll
    {
        public static ZadKomentareKEssk GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadKomentareKEssk>("SELECT * FROM CT_ZADKOMENTAREKESSK WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
    }
}
