/*
 * Turns service error or warning codes into text for a culture by looking them up in the
 * assembly's resources through one lazily created shared instance. The public static GetError
 * overloads return null for empty codes, resolve the culture and hand over to TranslateError,
 * which falls back step by step to a caller-supplied default message and then to a generic
 * unknown-error text.
 */
using System;
using System.Text;
using System.Resources;
using System.Globalization;
using NORSATIX.Isor.Integration.TIFCommunication.Properties;
using NORSATIX.Isor.Integration.Utils;

namespace NORSATIX.Isor.Integration.TIFCommunication
{
    //international error support
    public class ErrorTranslator
    {
        /// <summary>
        /// Being volatile, together with the second null check inside the lock, means concurrent
        /// first callers create only one instance.
        /// </summary>
        private static volatile ErrorTranslator singleton = null; //double-checked locking
        private static object locker = new object();
        private static ErrorTranslator Singleton
        {
            get
            {
                if (singleton == null)
                {
                    lock (locker)
                    {
                        if (singleton == null)
                            singleton = new ErrorTranslator();
                    }
                }
                return singleton;
            }
        }

        //resources strings
        private readonly string unknownErrorFormatStringResourceKey = "UnknownErrorFormatString";
        /// <summary>
        /// Used only when the unknown-error resource is missing or empty; {0} receives the code.
        /// </summary>
        private readonly string unknownErrorFormatString = "Neznámá/nespecifikovaná chyba (kód chyby = '{0}')";

        private ResourceManager rm;

        private ErrorTranslator()
        {
            rm = Resources.ResourceManager;
        }

        private string TranslateError(string code, string defaultMessage, CultureInfo cultureInfo)
        {
            cultureInfo = (cultureInfo == null) ? HelperCulture.DefaultCulture : cultureInfo;
            // Example: a code with no resource in the culture, a null defaultMessage and no
            // UnknownErrorFormatString resource gives this built-in format with the code in place
            // of {0}.
            string message;
            //try specific culture first
    		if (String.IsNullOrEmpty(message = this.rm.GetString(code, cultureInfo)))
            {
                //try default message	    
                if (String.IsNullOrEmpty(message = defaultMessage))
                {
                    //try unknown message resource
                    if (String.IsNullOrEmpty(message = this.rm.GetString(this.unknownErrorFormatStringResourceKey, cultureInfo)))
                    {
                        //return unknown message resource format string
                        message = String.Format(this.unknownErrorFormatString, code);
                    }
                    else
                    {
                        //formate unknown message resource format string
                        message = String.Format(message, code);
                    }
                }
        	}

            return message;
        }

        //public static methods
        public static string GetError(string code, CultureInfo cultureInfo)
        {
            return GetError(code, null, cultureInfo);
        }

        public static string GetError(string code, string defaultMessage, CultureInfo cultureInfo)
        {
            // A null or empty code returns null, not the generic unknown-error text.
            if (!TestCode(code))
            {
                return null;
            }

            return Singleton.TranslateError(code, defaultMessage, (cultureInfo == null) ? HelperCulture.DefaultCulture : cultureInfo);
        }

        public static string GetError(string code, string cultureString)
        {
            return GetError(code, null, cultureString);
        }

        public static string GetError(string code, string defaultMessage, string cultureString)
        {
            if (!TestCode(code))
            {
                return null;
            }

            // The culture string is resolved by HelperCulture before the lookup.
            return Singleton.TranslateError(code, defaultMessage, HelperCulture.GetCultureInfo(cultureString));
        }

        private static bool TestCode(string code)
        {
            if (String.IsNullOrEmpty(code))
            {
                return false;
            }
            return true;
        }

    }
}
