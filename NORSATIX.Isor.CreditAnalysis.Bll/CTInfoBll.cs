/*
 * Answers, for a CreditTool document id, whether each block of the request holds data. Each method
 * reads one block through its CreditTool Bll class and returns false when nothing is found. The
 * checks are independent and read-only, and none of them changes data.
 */
using System.Linq;
using NORSATIX.Isor.CreditTool.Bll;

namespace NORSATIX.Isor.CreditAnalysis.Bll
{
    /// <summary>
    /// Vyplněnost bloků žádosti CreditTool (podle id dokumentu CreditTool): blok je úplný, jsou-li
    /// v něm zadána data.
    /// </summary>
    public static class CTInfoBll
    {
        public static bool IsValidBranch(long idDocument)
        {
            var odvetvi = ZadostOdvetviBll.GetByIdDocument(idDocument);
            // Both text fields must be non-empty; a null record short-circuits before either field
            // is read.
            return odvetvi != null && !string.IsNullOrEmpty(odvetvi.Podnikani) && !string.IsNullOrEmpty(odvetvi.Konkurence);
        }

        public static bool IsValidCustomers(long idDocument)
        {
            var zakVyr = ZadZakVyrBll.GetByIdDocument(idDocument);
            // All three conditions must hold: at least one customer row, a record from
            // ZadZakVyrBll, and a non-null ZakazovaVyroba on that record.
            return ZadOdberatelBll.GetByIdDocument(idDocument).Count > 0 && zakVyr != null && zakVyr.ZakazovaVyroba != null;
        }

        public static bool IsValidJineZavazky(long idDocument)
        {
            var zpetnyLeasing = ZadZpetnyLeasingBll.GetZpetnyLeasing(idDocument);
            return zpetnyLeasing != null && zpetnyLeasing.ZpetnyLeas != null;
        }

        public static bool IsValidFinancniUdaje(long idDocument)
        {
            return ZavazkyPohledavkyBll.GetByIdDocument(idDocument) != null;
        }

        public static bool IsValidFinInstitutions(long idDocument)
        {
            return ZadPopisPozUBankBll.GetPopisPozUBank(idDocument) != null;
        }

        public static bool IsValidManagement(long idDocument)
        {
            // An empty list gives Count 0 and therefore false.
            return ZadostManagementUcetnictviBll.GetByIdDocument(idDocument).Count > 0;
        }

        public static bool IsValidSuppliers(long idDocument)
        {
            return ZadDodavatelBll.GetByIdDocument(idDocument).Count > 0;
        }

        public static bool IsValidFinSituationFuture(long idDocument)
        {
            return ZadVysledAktBll.GetByIdDocument(idDocument) != null;
        }

        public static bool IsValidStruktura(long idDocument)
        {
            // Only rows selected by the "V" argument are counted, so rows of other kinds do not
            // make the block complete.
            return ZadVlastStruktBll.GetByIdDocument(idDocument, "V").Count > 0;
        }

        public static bool IsValidESSK(long idDocument)
        {
            return ZadKomentareKEsskBll.GetByIdDocument(idDocument) != null;
        }
    }
}
