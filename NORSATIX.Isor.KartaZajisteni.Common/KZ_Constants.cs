/*
 * Defines the collateral type codes as string constants, grouped by the prefix of the constant's
 * name (FinancniZajisteni_, Movitost_, Nemovitost_, Pohledavka_, Pojisteni_, Smenka_,
 * ZarukaRuceni_, Ostatni_). Each code value appears exactly once across the whole set, so mapping
 * a code back to its constant is unambiguous. Because they are const, callers compile the literal
 * values in, so editing a value here has no effect on other assemblies until they are rebuilt.
 */
namespace NORSATIX.Isor.KartaZajisteni.Common
{
    /// <summary>
    /// Acts only as a container: it holds the nested code class and has no state or members of its
    /// own.
    /// </summary>
    public static class KZ_Constants
    {
        /// <summary>
        /// The codes are strings, so comparing against them is a text comparison, not a numeric
        /// one. Because they are compile-time constants, they can serve as case labels in a switch
        /// over a code string.
        /// </summary>
        public static class TypyZajisteni_Kody
        {
            //Financni zajisteni
            public const string FinancniZajisteni_Zlato = "10101";
            /// <summary>
            /// Within a group the codes are listed by name rather than by value, and values skip
            /// numbers, so don't assume the next constant is the previous code plus one; here 10202
            /// is followed by 10205.
            /// </summary>
            public const string FinancniZajisteni_TerminovanyUcetStejnaMena = "10201";
            public const string FinancniZajisteni_TerminovanyUcetJinaMena = "10202";
            public const string FinancniZajisteni_BeznyUcetCastStejnaMena = "10205";
            public const string FinancniZajisteni_BeznyUcetCastJinaMena = "10206";
            public const string FinancniZajisteni_BeznyUcetZastava = "10207";
            public const string FinancniZajisteni_SpoluucastNaRiziku = "10208";
            public const string FinancniZajisteni_NeurcenyVklad = "10209";
            public const string FinancniZajisteni_DepozitniSmenkaStejnaMena = "10301";
            public const string FinancniZajisteni_DepozitniSmenkaJinaMena = "10302";
            public const string FinancniZajisteni_DluhopisVlastniBanky = "10303";
            public const string FinancniZajisteni_CennyPapir = "10304";
            public const string FinancniZajisteni_PodilovyList = "10305";
            public const string FinancniZajisteni_NeurcenyCennyPapir = "10306";

            //Věci movité
            public const string Movitost_OsobniVuz = "20101";
            public const string Movitost_OstatniSilnicniVozidlo = "20102";
            public const string Movitost_LetadloNad20Mist = "20103";
            public const string Movitost_LetadloOstatni = "20104";
            public const string Movitost_LodJachty = "20105";
            public const string Movitost_LodOstatni = "20106";
            public const string Movitost_Kontejner = "20107";
            /// <summary>
            /// Value order differs from listing order here: ZeleznicniTechnika is 20302 and is
            /// listed before LehcePremistitelnyVyrobniStroj at 20301, and no constant uses 20303.
            /// </summary>
            public const string Movitost_ZeleznicniTechnika = "20302";
            public const string Movitost_LehcePremistitelnyVyrobniStroj = "20301";
            public const string Movitost_MobilniStavebniStroj = "20304";
            public const string Movitost_TezcePremistitelnyVyrobniStroj = "20305";
            /// <summary>
            /// Likewise ZboziNaSklade (20202) comes before ITTelekomunicateKancelarskeZarizeni
            /// (20201), so code that needs sorted output must sort on the value, not on declaration
            /// order.
            /// </summary>
            public const string Movitost_ZboziNaSklade = "20202";
            public const string Movitost_ITTelekomunicateKancelarskeZarizeni = "20201";
            public const string Movitost_UmeleckyPredmet = "20306";
            public const string Movitost_Komodity = "20307";
            public const string Movitost_NehmotnyMajetek = "20308";

            //Zástavní právo k věcem nemovitým
            public const string Nemovitost_Byt = "10401";
            public const string Nemovitost_RodinnyDum = "10402";
            public const string Nemovitost_RekreacniChalupa = "10403";
            public const string Nemovitost_ObytnyNajemniDum = "10404";
            public const string Nemovitost_StavebniPozemekKBytoveVystavbe = "10405";
            public const string Nemovitost_NebytovaJednotka = "10501";
            public const string Nemovitost_ProvozniBudova = "10502";
            public const string Nemovitost_AdministrativniBudova = "10503";
            /// <summary>
            /// This identifier contains accented letters, which C# accepts; every reference must
            /// use the same characters, so an ASCII-only spelling will not compile.
            /// </summary>
            public const string Nemovitost_PolyfunkčníBudova = "10504";
            public const string Nemovitost_SkladovyAreal = "10505";
            public const string Nemovitost_VyrobniAreal = "10506";
            public const string Nemovitost_ZemedelskyPozemek = "10507";
            public const string Nemovitost_HotelPrvotridni = "10508";
            public const string Nemovitost_HotelOstatni = "10509";
            public const string Nemovitost_DumSPecovatelskouSluzbou = "10510";
            public const string Nemovitost_JinaJednoucelovaNemovitost = "10511";
            public const string Nemovitost_StavebniPozemekKeKomercniVystavbe = "10512";

            //Pohledávky
            public const string Pohledavka_OdkoupeniPohledavek = "10601";
            public const string Pohledavka_ZastavaIndivPohledavkySOznamenim = "10602";
            public const string Pohledavka_ZastavaIndivPohledavkyBezOznameni = "10603";
            public const string Pohledavka_ZastavaPortfoliaPohledavekSOznamenim = "10604";
            public const string Pohledavka_ZastavaPortfoliaPohledavekBezOznameni = "10605";
            public const string Pohledavka_PostoupeniIndivPohledavkySOznamenim = "10606";
            public const string Pohledavka_PostoupeniIndivPohledavkyBezOznameni = "10607";
            public const string Pohledavka_PostoupeniPortfoliaPohledavekSOznamenim = "10608";
            public const string Pohledavka_PostoupeniPortfoliaPohledavekBezOznameni = "10609";
            public const string Pohledavka_GlobalniPostoupeniPohledavek = "10610";

            //Pojištění
            public const string Pojisteni_PojisteniHeEulerKupeg = "10611";
            /// <summary>
            /// The insurance group spans two value ranges. It runs from 10611 to 10616 straight
            /// after the receivables codes and then resumes at 10801, so a test on a value range
            /// can't identify this group.
            /// </summary>
            public const string Pojisteni_PojisteniCP = "10612";
            public const string Pojisteni_VinkulacePojistnehoPredmetuZajisteni = "10613";
            public const string Pojisteni_VinkulacePojistnehoPredmetuUveru = "10614";
            public const string Pojisteni_VinkulacePojistnehoZZivotniPojistky = "10615";
            public const string Pojisteni_VinkulacePojistnehoZJinehoPojisteni = "10616";
            public const string Pojisteni_PojisteniEgap = "10801";
            public const string Pojisteni_PojisteniUniquaA = "10802";
            public const string Pojisteni_PojisteniUniquaB = "10803";
            public const string Pojisteni_PojisteniUniquaC = "10804";
            public const string Pojisteni_JinePojisteni = "10805";

            //Směnky
            public const string Smenka_BiancoVlastni = "10806";
            public const string Smenka_BiancoCizi = "10807";
            public const string Smenka_Vlastni = "10808";
            public const string Smenka_Cizi = "10809";
            public const string Smenka_Aval = "10810";
            /// <summary>
            /// Smenka_Jina is 10701, outside the 10806–10810 run of the other bill codes and next
            /// to the first guarantee code 10702; the group is set by the name prefix only.
            /// </summary>
            public const string Smenka_Jina = "10701";

            //Záruky/Ručení
            public const string ZarukaRuceni_ClenoveRbg = "10702";
            public const string ZarukaRuceni_CeskeBanky = "10703";
            public const string ZarukaRuceni_CmrzbInvesticniZaruka = "10704";
            public const string ZarukaRuceni_CmrzbProvozniZaruka = "10705";
            public const string ZarukaRuceni_CmrzbJinaZaruka = "10706";
            public const string ZarukaRuceni_OstatniZahranicniBanky = "10707";
            public const string ZarukaRuceni_DokumentarniAkreditiv = "10708";
            public const string ZarukaRuceni_RuceniCeskouPravnickouOsobou = "10709";
            public const string ZarukaRuceni_RuceniZahranicniPravnickouOsobou = "10710";
            /// <summary>
            /// 10711 is skipped, so the guarantee codes run 10702–10710, then 10712, then continue
            /// at 10901–10906.
            /// </summary>
            public const string ZarukaRuceni_RuceniFyzickouOsobou = "10712";
            public const string ZarukaRuceni_RuceniMunicipalitou = "10901";
            public const string ZarukaRuceni_StatniZarukyZeZakona = "10902";
            public const string ZarukaRuceni_StatniZarukyOstatni = "10903";
            public const string ZarukaRuceni_SpoludluznictviFyzickeOsoby = "10904";
            public const string ZarukaRuceni_ZarukaKfw = "10905";
            public const string ZarukaRuceni_JineZaruky = "10906";

            //Ostatní
            public const string Ostatni_JinePodily = "20502";
        }
    }
}
