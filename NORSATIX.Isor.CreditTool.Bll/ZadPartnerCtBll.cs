/*
 * Loads one CT_ZADPARTNERCT row by matching the idPartner argument against the IDZADPARTNERCT key
 * column; null when no row has that key.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadPartnerCtBll
    {
        public static ZadPartnerCt GetPartnerCt(long idPartner)
        {
            return CtBll.Select<ZadPartnerCt>("SELECT * FROM CT_ZADPARTNERCT WHERE IDZADPARTNERCT = @IDZADPARTNERCT", "IDZADPARTNERCT", idPartner).FirstOrDefault();
        }
    }
}
