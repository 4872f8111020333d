/*
 * Builds display text for codebook entries: the Czech name when the current language is Czech and
 * that name is non-empty, otherwise the default name.
 */
using System.Data.Objects.DataClasses; 
using NORSATIX.Isor.Common.Data;


namespace NORSATIX.Isor.Common.DAL
{
    internal static class ExtensionMethods
    {
        public static string ToStringSimple(this ICodebook c)
        {
            return ToStringByLang(c);
        }

        public static string ToStringWithCode(this ICodebook c)
        {
            // Example: Code "A1" and chosen name "Main" give "A1 - Main"; a null Code gives " -
            // Main".
            return string.Format("{0} - {1}", c.Code, ToStringByLang(c));
        }

        private static string ToStringByLang(ICodebook c)
        {
            switch (LanguageProvider.CurrentLanguage)
            {
                case Language.Cz:
                    if (!string.IsNullOrEmpty(c.NameCz))
                        return c.NameCz;
                    break;
            }

            return c.Name;
        }
    }
}
