using System.Configuration;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public class Settings
    {
        /// <summary>
        /// Parametr XMLDEP pro povolení editace NCV. Pokud je A, editace NCV je povolena.
        /// </summary>
        public static bool EditaceNCV
        {
            get
            {
                // The null check must come first, because ToUpper on a missing key would throw.
                // The setting is read on every access, so a changed config applies without
                // restarting.
                if (ConfigurationManager.AppSettings["KZ_EditaceNCV"] != null && ConfigurationManager.AppSettings["KZ_EditaceNCV"].ToUpper() == "A")
                {
                    return true;
                }
                return false;
            }
        }
    }
}
