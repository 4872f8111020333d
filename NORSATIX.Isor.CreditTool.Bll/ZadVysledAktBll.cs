/*
 * Reads a document's CT_ZADVYSLEDAKT row (null if missing) and its rows from
 * CT_VWZADVYSLEDAKTUKAZ.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadVysledAktBll
    {
        public static ZadVysledAkt GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadVysledAkt>("SELECT * FROM CT_ZADVYSLEDAKT WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", idDocument).FirstOrDefault();
        }
        /// <summary>
        /// Rows are sorted by PORADI rather than by a key column; the list is empty when the
        /// document has none.
        /// </summary>
        public static List<VwZadVysledAktUkaz> GetVysledAktUkazByIdDocument(long idDocument)
        {
            return CtBll.Select<VwZadVysledAktUkaz>("SELECT * FROM CT_VWZADVYSLEDAKTUKAZ WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY PORADI", "IDDOCUMENT", idDocument);
        }

    }
}
