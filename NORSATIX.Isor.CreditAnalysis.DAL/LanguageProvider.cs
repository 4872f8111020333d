/*
 * Returns the language code for the current web request, taken from a per-request item. It falls
 * back to CZ when there is no request or no item.
 */
using System;
using System.Web;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    public class LanguageProvider
    {
        public const string CODE_LANGUAGE_KEY = "CODE_LANGUAGE";
        public const string LANGUAGE_CZ = "CZ";
        public const string LANGUAGE_EN = "EN";

        /// <summary>
        /// CurrentLanguage
        /// </summary>
        public static string CurrentLanguage
        {
            get
            {
                // Outside a web request, or when the item was never set, the result is CZ.
                if (HttpContext.Current != null && HttpContext.Current.Items[CODE_LANGUAGE_KEY] != null)
                {
                    var lang = HttpContext.Current.Items[CODE_LANGUAGE_KEY].ToString();
                    // Comparison ignores case: "cz" gives CZ, and any other value, such as "de",
                    // gives EN.
                    if (lang.ToUpper() == LANGUAGE_CZ)
                    {
                        return LANGUAGE_CZ;
                    }
                    else
                    {
                        return LANGUAGE_EN;
                    }
                }
                else
                    return LANGUAGE_CZ;
            }
        }
    }
}
