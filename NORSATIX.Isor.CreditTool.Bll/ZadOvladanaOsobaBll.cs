/*
 * Reads CT_ZADOVLADANAOSOBA rows: either every row of a document ordered by IDZADOVLADANAOSOBA
 * (empty if the document has none) or one row by that key (null when no row carries it).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadOvladanaOsobaBll
    {
        public static List<ZadOvladanaOsoba> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadOvladanaOsoba>("SELECT * FROM CT_ZADOVLADANAOSOBA WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADOVLADANAOSOBA", "IDDOCUMENT", idDocument);
        }

        public static ZadOvladanaOsoba GetById(long id)
        {
            return CtBll.Select<ZadOvladanaOsoba>("SELECT * FROM CT_ZADOVLADANAOSOBA WHERE IDZADOVLADANAOSOBA = @IDZADOVLADANAOSOBA", "IDZADOVLADANAOSOBA", id).FirstOrDefault();
        }
    }
}
