/*
 * Holds shared display texts and a code as const values. Callers compile these values in, so a
 * change here needs the dependent assemblies rebuilt.
 */
namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public static class GlobalParameters
    {
        public const string TextNevybranePolozkyFiltru = "< Položka není vybraná >";

        public const string TextNevybranePolozkyDetailu = "<Neuvedena>";

        /// <summary>
        /// Kód uložitě rezervace.
        /// </summary>
        public const string KodUloha_ODM = "ODM";
    }
}
