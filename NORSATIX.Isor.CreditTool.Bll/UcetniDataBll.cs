/*
 * Reads a document's rows from CT_UCETNIDATAHLAVICKA (one row) and CT_UCETNIDATAVYKAZY (a list in
 * key order), each with one plain query. GetMenaUcetnichDat builds on the first of these reads.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class UcetniDataBll
    {
        public static UcetniDataHlavicka GetFullUcetniDataHlavickaWithRelations(decimal idDocument)
        {
            // Casting the decimal id to long drops any fractional part, so 12.7 becomes 12. A
            // value beyond the long range throws OverflowException.
            return CtBll.Select<UcetniDataHlavicka>("SELECT * FROM CT_UCETNIDATAHLAVICKA WHERE IDDOCUMENT = @IDDOCUMENT", "IDDOCUMENT", (long)idDocument).FirstOrDefault();
        }

        public static List<UcetniDataVykazy> GetUcetniDataVykazyByIdDocumentWithRcbRelations(decimal idDocument)
        {
            return CtBll.Select<UcetniDataVykazy>("SELECT * FROM CT_UCETNIDATAVYKAZY WHERE IDDOCUMENT = @IDDOCUMENT ORDER BY IDUCETNIDATAVYKAZY", "IDDOCUMENT", (long)idDocument);
        }

        /// <summary>
        /// Mena ucetnich dat dokumentu (prazdna, nejsou-li data).
        /// </summary>
        public static string GetMenaUcetnichDat(long idDocument)
        {
            UcetniDataHlavicka hlavicka = GetFullUcetniDataHlavickaWithRelations(idDocument);
            return hlavicka == null ? string.Empty : hlavicka.Mena;
        }
    }
}
