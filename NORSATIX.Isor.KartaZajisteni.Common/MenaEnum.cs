/*
 * The currency values are explicit and not contiguous, so reordering members is harmless. Changing
 * a number alters what stored or cast integers map to, and an unlisted integer cast to MenaEnum
 * stays unnamed.
 */
namespace NORSATIX.Isor.KartaZajisteni.Common
{
    /// <summary>
    /// Měna
    /// </summary>
    public enum MenaEnum
    {
        CZK = 1,
        USD = 2,
        GBP = 5, //Velká Británie
        CHF = 7,
        AUD = 8,
        DKK = 10,
        EUR = 11,
        HUF = 12,
        JPY = 15, //Japonsko
        CAD = 16,
        NOK = 19,
        PLN = 20,
        GRD = 22,
        SKK = 23,
        SEK = 25,
        HRK = 50,
        NZD = 52,
        RON = 53,
        RUB = 54,
        TRY = 55
    }
}
