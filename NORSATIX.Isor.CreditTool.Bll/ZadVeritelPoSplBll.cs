/*
 * Reads CT_ZADVERITELPOSPL rows: the full list of a document in IDZADVERITELPOSPL order (empty if
 * none) or a single row by that key (null when no row carries it).
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadVeritelPoSplBll
    {
        public static List<ZadVeritelPoSpl> GetByIdDocument(long idDocument)
        {
            return CtBll.Select<ZadVeritelPoSpl>("SELECT * FROM CT_ZADVERITELPOSPL WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDZADVERITELPOSPL", "IDDOCUMENT", idDocument);
        }

        public static ZadVeritelPoSpl GetById(long id)
        {
            return CtBll.Select<ZadVeritelPoSpl>("SELECT * FROM CT_ZADVERITELPOSPL WHERE IDZADVERITELPOSPL = @IDZADVERITELPOSPL", "IDZADVERITELPOSPL", id).FirstOrDefault();
        }
    }
}
