/*
 * Looks up one CT_CODEBOOK entry by its IDCODEBOOK key and returns null when no row has that key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class CodeBookBll
    {
        public static Codebook GetById(long id)
        {
            return CtBll.Select<Codebook>("SELECT * FROM CT_CODEBOOK WHERE IDCODEBOOK = @IDCODEBOOK", "IDCODEBOOK", id).FirstOrDefault();
        }
    }
}
