using System.Configuration;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
    /// <summary>
    /// Nastaveni aplikace uverove analyzy z web.config.
    /// </summary>
    public static class ConfigurationSettings
    {
        /// <summary>
        /// Adresar pro vytvarene PDF (appSettings "PdfFolder").
        /// </summary>
        public static string PdfFolder
        {
            get { return ConfigurationManager.AppSettings["PdfFolder"]; }
        }
    }
}
