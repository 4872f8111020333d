namespace NORSATIX.Isor.KartaZajisteni.Web
{
    /// <summary>
    /// Stavy karty zajisteni (hodnoty = CIS_ID ciselniku STAV_ZAJISTENI).
    /// </summary>
    public enum StavyZajisteni
    {
        Ukoncene = 193,
        Zrusene = 1195,
        Zrusene_Neplatne = 1195,
        Zrusene_Platne = 1196
    }

    /// <summary>
    /// Podkategorie movitosti (hodnoty = CIS_ID ciselniku PODKATEGORIE).
    /// </summary>
    public enum Podkategorie_MOVITOST
    {
        STACIONARNI = 236,
        MOBILNI = 237
    }

    /// <summary>
    /// Hodnota nevybrane polozky ciselniku typu banky.
    /// </summary>
    public enum Ciselnik_TypBankyHodnota
    {
        NENI_ZADANO = -666
    }

    /// <summary>
    /// Hodnota nevybrane polozky ciselniku men.
    /// </summary>
    public enum Ciselnik_MenaHodnota
    {
        NENI_ZADANO = -666
    }

    /// <summary>
    /// Hodnota nevybrane polozky ciselniku vydavajicich bank.
    /// </summary>
    public enum Ciselnik_VydavajiciBankaHodnota
    {
        NENI_ZADANO = -666
    }

    public static class KZ_Validators
    {
        /// <summary>
        /// Hodnota nevybrane polozky v rozbalovacim seznamu.
        /// </summary>
        public const long NORMAL_DDL_NOT_SELECTED = -666;
    }

    /// <summary>
    /// Rezimy seznamu karet (parametr filtrmode; 1 - bezny, 2 a 3 - vyber pri parovani).
    /// </summary>
    public enum SeznamKaretMode
    {
        PlatnostiSmluv = 4,
        PersonalizovanyProdukt = 5
    }

    /// <summary>
    /// Skupiny uzivatelu (jmeno = nazev skupiny v adresari uzivatelu).
    /// </summary>
    public enum Groups
    {
        MIMEMEX_COL_COL_MAN
    }
}
