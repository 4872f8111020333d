/*
 * Reads CT_ZADROZCLVYSLEDOVKY rows, either filtered by document and TYP or looked up singly by
 * key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadRozclVysledovkyBll
    {
        /// <summary>
        /// TYP must match exactly. Rows come in IDZADROZCLVYSLEDOVKY order, and an unknown TYP
        /// simply gives an empty list.
        /// </summary>
        public static List<ZadRozclVysledovky> GetRozclVysledovky(long idDocument, string typ)
        {
            return CtBll.Select<ZadRozclVysledovky>("SELECT * FROM CT_ZADROZCLVYSLEDOVKY WHERE IDDOCUMENT = @IDDOCUMENT AND TYP = @TYP ORDER BY IDZADROZCLVYSLEDOVKY", "IDDOCUMENT", idDocument, "TYP", typ);
        }

        public static ZadRozclVysledovky GetById(long id)
        {
            return CtBll.Select<ZadRozclVysledovky>("SELECT * FROM CT_ZADROZCLVYSLEDOVKY WHERE IDZADROZCLVYSLEDOVKY = @IDZADROZCLVYSLEDOVKY", "IDZADROZCLVYSLEDOVKY", id).FirstOrDefault();
        }
    }
}
