/*
 * Reads CT_ZADVLASTSTRUKT rows, either for one document and TYPOSOBY value or singly by key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadVlastStruktBll
    {
        /// <summary>
        /// TYPOSOBY is compared exactly, so the same document gives a separate list for each value.
        /// Rows come in IDZADVLASTSTRUKT order, and the list is empty when nothing matches.
        /// </summary>
        public static List<ZadVlastStrukt> GetByIdDocument(long idDocument, string typOsoby)
        {
            return CtBll.Select<ZadVlastStrukt>("SELECT * FROM CT_ZADVLASTSTRUKT WHERE IDDOCUMENT = @IDDOCUMENT AND TYPOSOBY = @TYPOSOBY ORDER BY IDZADVLASTSTRUKT", "IDDOCUMENT", idDocument, "TYPOSOBY", typOsoby);
        }

        public static ZadVlastStrukt GetById(long id)
        {
            return CtBll.Select<ZadVlastStrukt>("SELECT * FROM CT_ZADVLASTSTRUKT WHERE IDZADVLASTSTRUKT = @IDZADVLASTSTRUKT", "IDZADVLASTSTRUKT", id).FirstOrDefault();
        }
    }
}
