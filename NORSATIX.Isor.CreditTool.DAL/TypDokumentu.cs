namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Typ dokumentu exportu/importu (CT_EXPORTIMPORT.TYPDOKUMENTU).
    /// </summary>
    public enum TypDokumentu
    {
        ZadostPoskytnutiUveru = 1,
        Java_vyhodnoceni_req = 2
    }
}
