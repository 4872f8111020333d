/*
 * Reads the single CT_BASICINFO row of a document, or null when there is none.
 */
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class BasicInfoBll
    {
        public static BasicInfo GetByIdDocument(long idDocument)
        {
            return CtBll.Select<BasicInfo>("SELECT * FROM CT_BASICINFO WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }

        /// <summary>
        /// Returns the same result as GetByIdDocument, to which it only delegates.
        /// </summary>
        public static BasicInfo GetByDocumentId(long idDocument)
        {
            return GetByIdDocument(idDocument);
        }
    }
}
