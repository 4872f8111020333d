using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ExportImportBll
    {
        /// <summary>
        /// K dokumentu je naimportovan soubor zadosti.
        /// </summary>
        public static bool ExistImportFile(long idDocument)
        {
            return GetImportByIdDocument(idDocument, TypDokumentu.ZadostPoskytnutiUveru) != null;
        }

        /// <summary>
        /// Posledni import daneho typu k dokumentu.
        /// </summary>
        public static ExportImport GetImportByIdDocument(long idDocument, TypDokumentu typ)
        {
            return CtBll.Select<ExportImport>("SELECT * FROM CT_EXPORTIMPORT WHERE IDDOCUMENT = @IDDOCUMENT AND TYPDOKUMENTU = @TYPDOKUMENTU ORDER BY IDEXPORTIMPORT DESC", "IDDOCUMENT", idDocument, "TYPDOKUMENTU", (int)typ).FirstOrDefault();
        }
    }
}
