/*
 * Enums that name numeric codes: bank types, movable-asset subcategories and card states, plus
 * filter enums that reuse those codes. Many members are aliases sharing one base value, so each
 * group of names collapses to a few numbers.
 */
using System.ComponentModel;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public enum TypBanky
    {
        /// <summary>
        /// Only the three base bank members carry a Description; the aliases below share their
        /// values and add no value of their own.
        /// </summary>
        [Description("RBG/HVB/UCL")]
        RBG = 204,
        [Description("Ostatní banky s nabízenou metodikou RBG")]
        Ceske = 203,
        [Description("Ostatní (OUTTSOT)")]
        Ostatni = 205,
        NotDefined = -666,
        /// <summary>
        /// An int 203 cast to TypBanky equals Ceske and every alias set to Ceske, so comparisons
        /// cannot tell the aliases apart.
        /// </summary>
        CESKA_BANKA = Ceske,
        Ceska_Banka = Ceske,
        České = Ceske,
        KOMERCNI_BANKA = Ceske,
        CeskaKomercniBankaAS = Ceske,
        CeskaNarodniBanka = Ceske,
        DomaciKomercni = Ceske,
        AvizovanaBanka = Ceske,
        Banka_Ve_Skupine_RBG = RBG,
        RBG_CLEN = RBG,
        RBPartner = Ostatni,
        CeskaSporitelnaAS = RBG,
        DomaciCNBPrefer = RBG,
        Retailové_o_banky_skupiny_Makler = RBG,
        Zahranicni = Ostatni,
        NEREZIDENTNI_BANKA_PARTNER_SDP = Ostatni,
        Ostatni_Instituce = Ostatni,
        JINA_BANKA = Ostatni,
        Jiná = Ostatni,
        Neavizovany = Ostatni,
        NEVYPLNEN = NotDefined,
        NEURCENA = NotDefined,
        ZadnaNeboNeznama = NotDefined
    }


    /// <summary>
    /// Subkategorie movitosti v ISoRu.
    /// </summary>
    public enum SubKategorieMovitosti
    {
        Stacionarni = 236,
        Mobilni = 237,
    }

    /// <summary>
    /// Stav, ve kterém se může nacházet vytvořená karta.
    /// </summary>
    public enum StavZajisteni
    {
        Rozpracovany = 191,
        Sparovany = 192,
        Ukonceny = 193,
        /// <summary>
        /// The codes are not contiguous (191–193, then 1194–1196), so they cannot be treated as one
        /// numeric range.
        /// </summary>
        Overeny = 1194,
        ZneplatnenyRozpracovany = 1195,
        ZneplatnenyOvereny = 1196,
        NCR_001 = Rozpracovany,
        FinalniState = Overeny,
        NCR_002 = ZneplatnenyRozpracovany,
        NCR_003 = ZneplatnenyOvereny,
        ZIN_009 = Ukonceny,
        ZIN_010 = Sparovany
    }

    /// <summary>
    /// Stavy karty, které filtr seznamu vylučuje.
    /// </summary>
    public enum SkupinyZajisteni_StavyZajisteni
    {
        /// <summary>
        /// Each member has the same number as its StavZajisteni state, so a cast keeps the meaning,
        /// e.g. StavZajisteni_Sparovano gives Sparovany (192).
        /// </summary>
        StavZajisteni_Sparovano = StavZajisteni.Sparovany,
        StavZajisteni_Zruseno = StavZajisteni.ZneplatnenyRozpracovany,
        StavZajisteni_Zneplatneno = StavZajisteni.ZneplatnenyOvereny
    }

    /// <summary>
    /// Podkategorie věcí movitých ve filtru.
    /// </summary>
    public enum SkupinyZajisteni_VecMovitaKategorie
    {
        /// <summary>
        /// Values match SubKategorieMovitosti (236, 237), so casts between the two enums map
        /// directly.
        /// </summary>
        Kategorie_Stacionarni = SubKategorieMovitosti.Stacionarni,
        Kategorie_Mobilni = SubKategorieMovitosti.Mobilni
    }
}
