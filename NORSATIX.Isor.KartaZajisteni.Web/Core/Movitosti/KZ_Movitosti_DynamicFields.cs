/*
 * Decides which supporting documents apply to a movable asset. GetCategoryById turns a category id
 * into one KategorieMovitostiBitmap value, using a subcategory id as well for machines and
 * containers. IsVisible then looks that value up in a static table of document items. The two
 * calls are meant to be chained: the first returns the key the second expects. None, or any
 * category without a table entry, makes every item invisible. The table is built once per type and
 * is only read afterwards.
 */
using System.Collections.Generic;

namespace NORSATIX.Isor.KartaZajisteni.Web.Core.Movitosti
{
    /// <summary>
    /// Ktere doklady (polozky KategorieMovitostiItemsBitmap) se u movitosti dane kategorie dokladaji.
    /// Kategorie = CIS_ID ciselniku MOVITOSTI (217 - 235), stroje a kontejnery se deli podle podkategorie (stacionarni/mobilni).
    /// </summary>
    public class KZ_Movitosti_DynamicFields
    {
        /// <summary>
        /// Ids 217 to 235 are mapped by their offset from this value, so 217 becomes case 0 and 235
        /// becomes case 18. A change to the numbering of the code list must be mirrored here.
        /// </summary>
        private const int IdPrvniKategorie = 217;

        /// <summary>
        /// Shared by all six vehicle categories in Doklady, so adding or removing an item here
        /// changes every one of them at once.
        /// </summary>
        private static readonly KategorieMovitostiItemsBitmap[] Vozidla =
        {
            KategorieMovitostiItemsBitmap.TechnickyPrukaz, KategorieMovitostiItemsBitmap.Pojisteni,
            KategorieMovitostiItemsBitmap.ZarazovaciProtokol, KategorieMovitostiItemsBitmap.OpravkyKMajetku
        };

        /// <summary>
        /// Used by the three stationary machine categories and by LinkyZarizeniTechnologie. Unlike
        /// the mobile set, it holds StudieVlivuNaZivotniProstredi and has no TechnickyPrukaz.
        /// </summary>
        private static readonly KategorieMovitostiItemsBitmap[] StrojeStacionarni =
        {
            KategorieMovitostiItemsBitmap.TechnickaDokumentace, KategorieMovitostiItemsBitmap.ProhlaseniOShode,
            KategorieMovitostiItemsBitmap.StudieVlivuNaZivotniProstredi, KategorieMovitostiItemsBitmap.Pojisteni,
            KategorieMovitostiItemsBitmap.ZarazovaciProtokol, KategorieMovitostiItemsBitmap.OpravkyKMajetku
        };

        /// <summary>
        /// Used by the three mobile machine categories. It matches the stationary set except that
        /// TechnickyPrukaz takes the place of StudieVlivuNaZivotniProstredi.
        /// </summary>
        private static readonly KategorieMovitostiItemsBitmap[] StrojeMobilni =
        {
            KategorieMovitostiItemsBitmap.TechnickyPrukaz, KategorieMovitostiItemsBitmap.TechnickaDokumentace,
            KategorieMovitostiItemsBitmap.ProhlaseniOShode, KategorieMovitostiItemsBitmap.Pojisteni,
            KategorieMovitostiItemsBitmap.ZarazovaciProtokol, KategorieMovitostiItemsBitmap.OpravkyKMajetku
        };

        /// <summary>
        /// Keyed by exact category value. None has no entry, so IsVisible returns false for it.
        /// Containers, ships, aircraft, railway equipment, stock, intangible assets and other
        /// assets each get an inline array instead of a shared one.
        /// </summary>
        private static readonly Dictionary<KategorieMovitostiBitmap, KategorieMovitostiItemsBitmap[]> Doklady =
            new Dictionary<KategorieMovitostiBitmap, KategorieMovitostiItemsBitmap[]>
        {
            { KategorieMovitostiBitmap.OsobniVozy, Vozidla },
            { KategorieMovitostiBitmap.UzitkoveVozyDo35t, Vozidla },
            { KategorieMovitostiBitmap.NakladniVozy, Vozidla },
            { KategorieMovitostiBitmap.TerenniVozy, Vozidla },
            { KategorieMovitostiBitmap.Autobusy, Vozidla },
            { KategorieMovitostiBitmap.PripojnaVozidla, Vozidla },
            { KategorieMovitostiBitmap.ZemedelskeStrojeStacionarni, StrojeStacionarni },
            { KategorieMovitostiBitmap.ZemedelskeStrojeMobilni, StrojeMobilni },
            { KategorieMovitostiBitmap.StavebniStrojeStacionarni, StrojeStacionarni },
            { KategorieMovitostiBitmap.StavebniStrojeMobilni, StrojeMobilni },
            { KategorieMovitostiBitmap.StrojirenskeStrojeStacionarni, StrojeStacionarni },
            { KategorieMovitostiBitmap.StrojirenskeStrojeMobilni, StrojeMobilni },
            { KategorieMovitostiBitmap.LinkyZarizeniTechnologie, StrojeStacionarni },
            { KategorieMovitostiBitmap.KontejnerNaPrepravuZboziStacionarni, new[] { KategorieMovitostiItemsBitmap.TechnickaDokumentace, KategorieMovitostiItemsBitmap.CejchovniPrukaz, KategorieMovitostiItemsBitmap.Pojisteni, KategorieMovitostiItemsBitmap.ZarazovaciProtokol } },
            { KategorieMovitostiBitmap.KontejnerNaPrepravuZboziMobilni, new[] { KategorieMovitostiItemsBitmap.TechnickyPrukaz, KategorieMovitostiItemsBitmap.CejchovniPrukaz, KategorieMovitostiItemsBitmap.Pojisteni, KategorieMovitostiItemsBitmap.ZarazovaciProtokol } },
            { KategorieMovitostiBitmap.Jachty, new[] { KategorieMovitostiItemsBitmap.TechnickaDokumentaceKLodi, KategorieMovitostiItemsBitmap.LodniOsvedceni, KategorieMovitostiItemsBitmap.MezinarodniOsvedceniProRekreacniPlavidla, KategorieMovitostiItemsBitmap.SchvaleniTypuPlavidla, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.OstatniLode, new[] { KategorieMovitostiItemsBitmap.TechnickaDokumentaceKLodi, KategorieMovitostiItemsBitmap.LodniOsvedceni, KategorieMovitostiItemsBitmap.CejchovniPrukaz, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.Letadla, new[] { KategorieMovitostiItemsBitmap.TechnickaDokumentace, KategorieMovitostiItemsBitmap.SchvaleniUraduProCivilniLetectvi, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.ZeleznicniTechnika, new[] { KategorieMovitostiItemsBitmap.TechnickaDokumentace, KategorieMovitostiItemsBitmap.SchvaleniDrazniInspekce, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.ZasobyDoprovazeneCP, new[] { KategorieMovitostiItemsBitmap.CPKZasobam, KategorieMovitostiItemsBitmap.ZasobiZaPosledniSledovaneObdobi, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.ZasobyNedoprovazeneCP, new[] { KategorieMovitostiItemsBitmap.ZasobiZaPosledniSledovaneObdobi, KategorieMovitostiItemsBitmap.Pojisteni } },
            { KategorieMovitostiBitmap.NehmotnyMajetek, new[] { KategorieMovitostiItemsBitmap.ZarazovaciProtokol, KategorieMovitostiItemsBitmap.OpravkyKMajetku } },
            { KategorieMovitostiBitmap.Ostatni, new[] { KategorieMovitostiItemsBitmap.Pojisteni, KategorieMovitostiItemsBitmap.ZarazovaciProtokol, KategorieMovitostiItemsBitmap.OpravkyKMajetku } }
        };

        /// <summary>
        /// Kategorie podle id kategorie a podkategorie; neznama kategorie nebo chybejici podkategorie u deleni kategorie dava None.
        /// </summary>
        public KategorieMovitostiBitmap GetCategoryById(int idKategorie, int? idSubKategorie)
        {
            // Compared against the nullable id, so a null subcategory makes both flags false, and
            // any split category then yields None.
            bool mobilni = idSubKategorie == (int)Podkategorie_MOVITOST.MOBILNI;
            bool stacionarni = idSubKategorie == (int)Podkategorie_MOVITOST.STACIONARNI;
            // Example: idKategorie 223 with idSubKategorie 237 gives offset 6, and since mobilni
            // is true the result is ZemedelskeStrojeMobilni. The same id with 236 gives
            // ZemedelskeStrojeStacionarni.
            switch (idKategorie - IdPrvniKategorie)
            {
                // Categories without a split ignore idSubKategorie entirely, whatever value it
                // holds.
                case 0: return KategorieMovitostiBitmap.OsobniVozy;
                case 1: return KategorieMovitostiBitmap.UzitkoveVozyDo35t;
                case 2: return KategorieMovitostiBitmap.NakladniVozy;
                case 3: return KategorieMovitostiBitmap.TerenniVozy;
                case 4: return KategorieMovitostiBitmap.Autobusy;
                case 5: return KategorieMovitostiBitmap.PripojnaVozidla;
                // Mobile is tested first. A subcategory id other than 236 or 237 falls through to
                // None.
                case 6: return mobilni ? KategorieMovitostiBitmap.ZemedelskeStrojeMobilni : stacionarni ? KategorieMovitostiBitmap.ZemedelskeStrojeStacionarni : KategorieMovitostiBitmap.None;
                case 7: return mobilni ? KategorieMovitostiBitmap.StavebniStrojeMobilni : stacionarni ? KategorieMovitostiBitmap.StavebniStrojeStacionarni : KategorieMovitostiBitmap.None;
                case 8: return mobilni ? KategorieMovitostiBitmap.StrojirenskeStrojeMobilni : stacionarni ? KategorieMovitostiBitmap.StrojirenskeStrojeStacionarni : KategorieMovitostiBitmap.None;
                case 9: return KategorieMovitostiBitmap.LinkyZarizeniTechnologie;
                case 10: return mobilni ? KategorieMovitostiBitmap.KontejnerNaPrepravuZboziMobilni : stacionarni ? KategorieMovitostiBitmap.KontejnerNaPrepravuZboziStacionarni : KategorieMovitostiBitmap.None;
                case 11: return KategorieMovitostiBitmap.Jachty;
                case 12: return KategorieMovitostiBitmap.OstatniLode;
                case 13: return KategorieMovitostiBitmap.Letadla;
                case 14: return KategorieMovitostiBitmap.ZeleznicniTechnika;
                case 15: return KategorieMovitostiBitmap.ZasobyDoprovazeneCP;
                case 16: return KategorieMovitostiBitmap.ZasobyNedoprovazeneCP;
                case 17: return KategorieMovitostiBitmap.NehmotnyMajetek;
                case 18: return KategorieMovitostiBitmap.Ostatni;
                // Ids below 217 give a negative offset and ids above 235 give an offset over 18,
                // so both land here.
                default: return KategorieMovitostiBitmap.None;
            }
        }

        /// <summary>
        /// Doklada-li se polozka u dane kategorie.
        /// </summary>
        public bool IsVisible(KategorieMovitostiItemsBitmap item, KategorieMovitostiBitmap category)
        {
            KategorieMovitostiItemsBitmap[] doklady;
            // IndexOf uses the default equality of the enum, so the item must match an array
            // element exactly. A category missing from Doklady makes TryGetValue fail, which
            // returns false before any search.
            return Doklady.TryGetValue(category, out doklady) && System.Array.IndexOf(doklady, item) >= 0;
        }
    }
}
