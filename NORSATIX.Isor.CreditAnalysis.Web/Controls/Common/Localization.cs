using cz.belletix.isor.Frame;
using NORSATIX.Isor.CreditAnalysis.Web.Resources;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
    /// <summary>
    /// Texty aplikace uverove analyzy: CA_cz / CA_en podle jazyka portalu (anglictina bez klice
    /// bere cesky text), formulare informaci z CreditToolu CTInfo_cz.
    /// </summary>
    public static class Localization
    {
        public static string GetString(string key, string codeLanguage)
        {
            string text = null;
            if (codeLanguage == "EN")
                text = CA_en.ResourceManager.GetString(key, CA_en.Culture);
            return text ?? CA_cz.ResourceManager.GetString(key, CA_cz.Culture);
        }

        /// <summary>
        /// Text v jazyce portalu (mimo pozadavek cesky).
        /// </summary>
        public static string GetLocalizedString(string key)
        {
            return GetString(key, MainFrame.GetCodeLanguage());
        }

        public static string GetCTILocalizedString(string key)
        {
            return NORSATIX.Privivel.CreditAnalysis.Web.Resources.CTInfo_cz.ResourceManager.GetString(key, NORSATIX.Privivel.CreditAnalysis.Web.Resources.CTInfo_cz.Culture);
        }
    }
}
