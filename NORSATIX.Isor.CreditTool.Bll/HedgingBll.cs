/*
 * Reads CT_HEDGING rows: either all rows of a document in IDHEDGING order (an empty list when
 * there are none) or one row by its IDHEDGING key (null when absent).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class HedgingBll
    {
        public static List<Hedging> GetByDocumentId(long idDocument)
        {
            return CtBll.Select<Hedging>("SELECT * FROM CT_HEDGING WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDHEDGING", "IDDOCUMENT", idDocument);
        }

        public static Hedging GetById(long id)
        {
            return CtBll.Select<Hedging>("SELECT * FROM CT_HEDGING WHERE IDHEDGING = @IDHEDGING", "IDHEDGING", id).FirstOrDefault();
        }
    }
}
