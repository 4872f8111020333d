namespace NORSATIX.Isor.KartaZajisteni.Common
{
    #region Kartotéka majetku

    /// <summary>
    /// These are fixed item ids and not implicit values, so they must match the stored data when
    /// changed.
    /// </summary>
    public enum MIDAS_TS_Volby
    {
        Midas = 198,
        TS = 199
    }

    public enum KategorieMovitosti
    {
        OsobniVozy = 217,
        UzitkoveVozyDo35t = 218,
        NakladniVozy = 219,
        TerenniVozy = 220,
        Autobusy = 221,
        PripojnaVozidla = 222,
        ZemedelskeStroje = 223,
        StavebniStroje = 224,
        StrojirenskeStroje = 225,
        LinkyZarizeniTechnologie = 226,
        KontejnerNaPrepravuZbozi = 227,
        Jachty = 228,
        OstatniLode = 229,
        Letadla = 230,
        ZeleznicniTechnika = 231,
        ZasobyDoprovazeneCP = 232,
        ZasobyNedoprovazeneCP = 233,
        NehmotnyMajetek = 234,
        Ostatni = 235
    }

    #endregion

    #region Položky číselníků

    /// <summary>
    /// Skupiny zajištění
    /// </summary>
    public enum SkupinyZajisteni
    {
        /// <summary>
        /// Numbering starts at 1 and the rest follow implicitly, so Ostatni is 8. Inserting a
        /// member renumbers every later group.
        /// </summary>
        FinancniZajisteni = 1,
        VeciMovite,
        ZastavniPravoKVecemNemovitym,
        Pohledavky,
        Pojisteni,
        Smenky,
        ZarukyRuceni,
        Ostatni
    }

    /// <summary>
    /// Skupiny zajištění s typy zajištění (PoGroups.ID_ELEMENTTYPE)
    /// </summary>
    public enum SkupinyZajisteni_Typy
    {   //Financni zajisteni
        FinancniZajisteni_TerminovanyUcetStejnaMena = 100,
        FinancniZajisteni_TerminovanyUcetJinaMena = 101,
        FinancniZajisteni_BeznyUcetCastStejnaMena = 102,
        FinancniZajisteni_BeznyUcetCastJinaMena = 103,
        FinancniZajisteni_BeznyUcetZastava = 104,
        FinancniZajisteni_SpoluucastNaRiziku = 105,
        FinancniZajisteni_NeurcenyVklad = 106,
        FinancniZajisteni_DepozitniSmenkaStejnaMena = 107,
        FinancniZajisteni_DepozitniSmenkaJinaMena = 108,
        FinancniZajisteni_DluhopisVlastniBanky = 109,
        FinancniZajisteni_CennyPapir = 110,
        FinancniZajisteni_PodilovyList = 111,
        FinancniZajisteni_NeurcenyCennyPapir = 112,
        FinancniZajisteni_Zlato = 113,
        /// <summary>
        /// This member sits at the end of its group but keeps a much higher id. The value decides
        /// identity, not the position.
        /// </summary>
        FinancniZajisteni_ZastavaUctuCDCP = 523,

        //Věci movité
        Movitost_OsobniVuz = 147,
        Movitost_OstatniSilnicniVozidlo = 148,
        Movitost_LetadloNad20Mist = 149,
        Movitost_LetadloOstatni = 150,
        Movitost_LodJachty = 151,
        Movitost_LodOstatni = 152,
        Movitost_Kontejner = 153,
        Movitost_ZeleznicniTechnika = 154,
        Movitost_LehcePremistitelnyVyrobniStroj = 155,
        Movitost_MobilniStavebniStroj = 156,
        Movitost_TezcePremistitelnyVyrobniStroj = 157,
        Movitost_ZboziNaSklade = 158,
        Movitost_ITTelekomunicateKancelarskeZarizeni = 159,
        Movitost_UmeleckyPredmet = 160,
        Movitost_Komodity = 161,
        Movitost_NehmotnyMajetek = 162,
        Movitost_FVE = 1198,

        //Zástavní právo k věcem nemovitým
        Nemovitost_Byt = 130,
        Nemovitost_RodinnyDum = 131,
        Nemovitost_RekreacniChalupa = 132,
        Nemovitost_ObytnyNajemniDum = 133,
        Nemovitost_StavebniPozemekKBytoveVystavbe = 134,
        Nemovitost_NebytovaJednotka = 135,
        Nemovitost_ProvozniBudova = 136,
        Nemovitost_AdministrativniBudova = 137,
        Nemovitost_PolyfunkčníBudova = 138,
        Nemovitost_SkladovyAreal = 139,
        Nemovitost_VyrobniAreal = 140,
        Nemovitost_ZemedelskyPozemek = 141,
        Nemovitost_HotelPrvotridni = 142,
        Nemovitost_HotelOstatni = 143,
        Nemovitost_DumSPecovatelskouSluzbou = 144,
        Nemovitost_JinaJednoucelovaNemovitost = 145,
        Nemovitost_StavebniPozemekKeKomercniVystavbe = 146,
        Nemovitost_PravoStavby = 503,
        Nemovitost_BytovaJednotkaVymezenaDleNOZ = 504,
        Nemovitost_NebytovaJednotkaVymezenaDleNOZ = 505,
        Nemovitost_NemovitostniPortfolio = 510,

        //Pohledávky
        Pohledavka_OdkoupeniPohledavek = 163,
        Pohledavka_ZastavaIndivPohledavkySOznamenim = 164,
        Pohledavka_ZastavaIndivPohledavkyBezOznameni = 165,
        Pohledavka_ZastavaPortfoliaPohledavekSOznamenim = 166,
        Pohledavka_ZastavaPortfoliaPohledavekBezOznameni = 167,
        Pohledavka_PostoupeniIndivPohledavkySOznamenim = 168,
        Pohledavka_PostoupeniIndivPohledavkyBezOznameni = 169,
        Pohledavka_PostoupeniPortfoliaPohledavekSOznamenimPotvrzenim = 170,
        Pohledavka_PostoupeniPortfoliaPohledavekBezOznameni = 171,
        Pohledavka_GlobalniPostoupeniPohledavek = 172,
        Pohledavka_GlobalniPostoupeniPohledavekSOznamenim = 511,
        Pohledavka_GlobalniPostoupeniPohledavekSPotvrzenymOznamenim = 512,

        /// <summary>
        /// These confirmed-notice variants keep their own ids. Some differ from the older names
        /// only by the suffix.
        /// </summary>
        Pohledavka_ZastavaIndivPohledavkySPotvrzenymOznamenim = 513,
        Pohledavka_ZastavaPortfoliaPohledavekSPotvrzenymOznamenim = 514,
        Pohledavka_PostoupeniIndivPohledavkySPotvrzenymOznamenim = 515,
        Pohledavka_PostoupeniPortfoliaPohledavekSPotvrzenymOznamenim = 516,
        Pohledavka_PostoupeniPortfoliaPohledavekSOznamenim = 517,


        //Pojištění
        Pojisteni_PojisteniHeEulerKupeg = 173,
        Pojisteni_PojisteniCP = 174,
        Pojisteni_VinkulacePojistnehoPredmetuZajisteni = 175,
        Pojisteni_VinkulacePojistnehoPredmetuUveru = 176,
        Pojisteni_VinkulacePojistnehoZZivotniPojistky = 177,
        Pojisteni_VinkulacePojistnehoZJinehoPojisteni = 178,
        Pojisteni_PojisteniEgap = 179,
        Pojisteni_PojisteniUniquaA = 180,
        Pojisteni_PojisteniUniquaB = 181,
        Pojisteni_PojisteniUniquaC = 182,
        Pojisteni_JinePojisteni = 183,
        Pojisteni_PojisteniAtradius = 502,
        Pojisteni_Lloyds = 1197,

        //Směnky
        Smenka_BiancoVlastni = 184,
        Smenka_BiancoCizi = 185,
        Smenka_Vlastni = 186,
        Smenka_Cizi = 187,
        Smenka_Aval = 188,
        Smenka_Jina = 189,

        //Záruky/Ručení
        ZarukaRuceni_ClenoveRbg = 114,
        ZarukaRuceni_CeskeBanky = 115,
        ZarukaRuceni_CmrzbInvesticniZaruka = 116,
        ZarukaRuceni_CmrzbProvozniZaruka = 117,
        ZarukaRuceni_CmrzbJinaZaruka = 118,
        ZarukaRuceni_OstatniZahranicniBanky = 119,
        ZarukaRuceni_DokumentarniAkreditiv = 120,
        ZarukaRuceni_RuceniCeskouPravnickouOsobou = 121,
        ZarukaRuceni_RuceniZahranicniPravnickouOsobou = 122,
        ZarukaRuceni_RuceniFyzickouOsobou = 123,
        ZarukaRuceni_RuceniMunicipalitou = 124,
        ZarukaRuceni_StatniZarukyZeZakona = 125,
        ZarukaRuceni_StatniZarukyOstatni = 126,
        ZarukaRuceni_SpoludluznictviFyzickeOsoby = 127,
        ZarukaRuceni_ZarukaKfw = 128,
        ZarukaRuceni_JineZaruky = 129,
        ZarukaRuceni_CmrzbS = 500,
        ZarukaRuceni_NefundovanaParticipace = 501,
        ZarukaRuceni_FinancniZaruka = 506,
        ZarukaRuceni_FiremniZaruka = 507,
        ZarukaRuceni_EifZaruka = 518,

        //Ostatní
        Ostatni_JinePodily = 190,
        Ostatni_Spoludluznik = 519,
        Ostatni_PodrizenyDluh = 520,
        Ostatni_ZastavaObchodnihoPodilu = 521,
        Ostatni_ZastavaZavodu = 522,

    }

    #endregion
}
