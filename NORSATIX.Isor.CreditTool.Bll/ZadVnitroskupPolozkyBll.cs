/*
 * Reads CT_ZADVNITROSKUPPOLOZKY rows for a document and TYP, optionally narrowed to one partner,
 * or singly by key. Every list is sorted by IDZADVNITROSKUPPOLOZKY.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditTool.Bll
{
    public static class ZadVnitroskupPolozkyBll
    {
        public static List<ZadVnitroskupPolozky> GetByIdDocument(long idDocument, string typ)
        {
            return CtBll.Select<ZadVnitroskupPolozky>("SELECT * FROM CT_ZADVNITROSKUPPOLOZKY WHERE IDDOCUMENT = @IDDOCUMENT AND TYP = @TYP ORDER BY IDZADVNITROSKUPPOLOZKY", "IDDOCUMENT", idDocument, "TYP", typ);
        }

        public static List<ZadVnitroskupPolozky> GetByIdDocumentAndPartner(long idDocument, long idPartner, string typ)
        {
            return CtBll.Select<ZadVnitroskupPolozky>("SELECT * FROM CT_ZADVNITROSKUPPOLOZKY WHERE IDDOCUMENT = @IDDOCUMENT AND TYP = @TYP AND (IDPARTNERRADEK = @IDPARTNER OR IDPARTNERSLOUPEC = @IDPARTNER) ORDER BY IDZADVNITROSKUPPOLOZKY", "IDDOCUMENT", idDocument, "IDPARTNER", idPartner, "TYP", typ);
        }

        public static ZadVnitroskupPolozky GetById(long id)
        {
            return CtBll.Select<ZadVnitroskupPolozky>("SELECT * FROM CT_ZADVNITROSKUPPOLOZKY WHERE IDZADVNITROSKUPPOLOZKY = @IDZADVNITROSKUPPOLOZKY", "IDZADVNITROSKUPPOLOZKY", id).FirstOrDefault();
        }
    }
}
