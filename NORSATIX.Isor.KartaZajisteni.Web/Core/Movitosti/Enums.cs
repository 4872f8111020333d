
namespace NORSATIX.Isor.KartaZajisteni.Web.Core.Movitosti
{
    /// <summary>
    /// Kategorie zařízení
    /// </summary>
    public enum KategorieMovitostiBitmap
    {
        /// <summary>
        /// kategorie bez seznamu dokladu
        /// </summary>
        None = -1,

        /// <summary>
        /// null
        /// </summary>
        Null = 0,

        /// <summary>
        ///  1-Osobní vozy
        /// </summary>
        OsobniVozy = 0,

        /// <summary>
        /// 2-Užitkové vozy do 3,5 t
        /// </summary>
        UzitkoveVozyDo35t = 1,

        /// <summary>
        /// 3-Nákladní vozy
        /// </summary>
        NakladniVozy = 2,

        /// <summary>
        /// 4-Terénní vozy
        /// </summary>
        TerenniVozy = 3,

        /// <summary>
        /// 5-Autobusy
        /// </summary>
        Autobusy = 4,

        /// <summary>
        /// 6-Přípojná vozidla
        /// </summary>
        PripojnaVozidla = 5,

        /// <summary>
        /// 7-Zemědělské stroje stacionární
        /// </summary>
        ZemedelskeStrojeStacionarni = 6,

        /// <summary>
        /// 8-Zemědělské stroje mobilní
        /// </summary>
        ZemedelskeStrojeMobilni = 7,

        /// <summary>
        /// 9-Stavební stroje stacionární
        /// </summary>
        StavebniStrojeStacionarni = 8,

        /// <summary>
        /// 10-Stavební stroje mobilní
        /// </summary>
        StavebniStrojeMobilni = 9,

        /// <summary>
        /// 11-Strojírenské stroje stacionární
        /// </summary>
        StrojirenskeStrojeStacionarni = 10,

        /// <summary>
        /// 12-Strojírenské stroje mobilní
        /// </summary>
        StrojirenskeStrojeMobilni = 11,

        /// <summary>
        /// 13-Linky/zařízení/technologie
        /// </summary>
        LinkyZarizeniTechnologie = 12,

        /// <summary>
        /// 14-Kontejner na přepravu zboží stacionární
        /// </summary>
        KontejnerNaPrepravuZboziStacionarni = 13,

        /// <summary>
        /// 15-Kontejner na přepravu zboží mobilní
        /// </summary>
        KontejnerNaPrepravuZboziMobilni = 14,

        /// <summary>
        /// 16-Jachty
        /// </summary>
        Jachty = 15,

        /// <summary>
        /// 17-Ostatní lodě
        /// </summary>
        OstatniLode = 16,

        /// <summary>
        /// 18-Letadla
        /// </summary>
        Letadla = 17,

        /// <summary>
        /// 19-Železniční technika
        /// </summary>
        ZeleznicniTechnika = 18,

        /// <summary>
        /// 20-Zásoby doprovázené CP
        /// </summary>
        ZasobyDoprovazeneCP = 19,

        /// <summary>
        /// 21-Zásoby nedoprovázené CP
        /// </summary>
        ZasobyNedoprovazeneCP = 20,

        /// <summary>
        /// 22-Nehmotný majetek
        /// </summary>
        NehmotnyMajetek = 21,

        /// <summary>
        /// 67-Ostatní
        /// </summary>
        Ostatni = 22
    }

    /// <summary>
    /// Položky nutné pro povinné doředění vy těchto kategorií
    /// </summary>
    public enum KategorieMovitostiItemsBitmap
    {
        /// <summary>
        ///  Technický průkaz
        /// </summary>
        TechnickyPrukaz = 0,

        /// <summary>
        /// Technická dokumentace
        /// </summary>
        TechnickaDokumentace = 1,

        /// <summary>
        /// Technická dokumentace k lodi
        /// </summary>
        TechnickaDokumentaceKLodi = 2,

        /// <summary>
        /// Lodní osvědčení
        /// </summary>
        LodniOsvedceni = 3,

        /// <summary>
        /// Mezinárodní osvědčení pro rekreační plavidla
        /// </summary>
        MezinarodniOsvedceniProRekreacniPlavidla = 4,

        /// <summary>
        /// Schválení typu plavidla
        /// </summary>
        SchvaleniTypuPlavidla = 5,

        /// <summary>
        /// Čejchovní průkaz
        /// </summary>
        CejchovniPrukaz = 6,

        /// <summary>
        /// Schválení Úřadem pro civilní letectví
        /// </summary>
        SchvaleniUraduProCivilniLetectvi = 7,

        /// <summary>
        /// Schvále ní Drážní inspekcí
        /// </summary>
        SchvaleniDrazniInspekce = 8,

        /// <summary>
        /// Prohlášení o shodě
        /// </summary>
        ProhlaseniOShode = 9,

        /// <summary>
        /// Studie vlivu na životní prostředí
        /// </summary>
        StudieVlivuNaZivotniProstredi = 10,

        /// <summary>
        /// CPK k zásobám
        /// </summary>
        CPKZasobam = 11,

        /// <summary>
        /// Zásoby za poslední sledované období
        /// </summary>
        ZasobiZaPosledniSledovaneObdobi = 12,

        /// <summary>
        /// Pojištění
        /// </summary>
        Pojisteni = 13,

        /// <summary>
        /// "Zařazovací protokol
        /// </summary>
        ZarazovaciProtokol = 14,

        /// <summary>
        /// "Opravky" k majetku
        /// </summary>
        OpravkyKMajetku = 15,

    }


}
