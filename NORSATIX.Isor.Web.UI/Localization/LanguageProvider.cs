/*
 * Reads the request's language code from HttpContext.Current.Items. A missing entry gives CZ, a
 * value equal to CZ ignoring case gives CZ, and any other value gives EN. It needs a current HTTP
 * context.
 */
using System.Web;
using System;

namespace NORSATIX.Isor.Web.UI.Localization {
        internal class LanguageProvider {

            public const string CODE_LANGUAGE_KEY = "CODE_LANGUAGE";

            public const string LANGUAGE_CZ = "CZ";
            public const string LANGUAGE_EN = "EN";

            
            public static string CurrentLanguage {
                get {
                    if(HttpContext.Current.Items[CODE_LANGUAGE_KEY] != null) {
                        string language = HttpContext.Current.Items[CODE_LANGUAGE_KEY].ToString();

                        if(language.ToUpper() == LANGUAGE_CZ)
                            return LANGUAGE_CZ;

                        /* neokoimenotvana ostatni jazyky */

                        return LANGUAGE_EN;
                    }
                    return LANGUAGE_CZ;
                }
            }
        }
    }
