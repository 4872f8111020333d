using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.Common.Data
{
    public class LanguageProvider
    {
        /// <summary>
        /// Jazyk pouzivany aplikaci, je mozne se dotazat DBLibWrapperu.
        /// </summary>
        public static Language CurrentLanguage
        {
            get
            {
                // Every caller gets Cz. No setting or database is consulted.
                return Language.Cz;
            }
        }
    }
}
