using System.ComponentModel;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    /// <summary>
    /// Members carry explicit numeric values, so the names can be renamed but the numbers must stay
    /// as they are; NotDefined uses -666, which lies outside the other values.
    /// </summary>
    public enum TypBanky
    {
        [Description("RBG/HVB/UCL")]
        RBG = 204,
        [Description("Ostatní banky s nabízenou metodikou RBG")]
        Ceske = 203,
        [Description("Ostatní (OUTTSOT)")]
        Ostatni = 205,
        NotDefined = -666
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
        /// <summary>
        /// Values are explicit and not in sequence, so stored or compared numbers depend on them
        /// staying fixed.
        /// </summary>
        Rozpracovany = 191,
        Sparovany = 192,
        Ukonceny = 193,
        Overeny = 1194,
        ZneplatnenyRozpracovany = 1195,
        ZneplatnenyOvereny = 1196
    }
}
