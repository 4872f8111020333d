using System.Configuration;
using System.Web;

namespace cz.belletix.isor.Frame
{
    /// <summary>
    /// Prihlasene jmeno uzivatele: z pozadavku (prihlaseny uzivatel serveru), jinak z nastaveni
    /// Frame.PortalUser (uzivatel portalu v RM_USER).
    /// </summary>
    public static class Authentication
    {
        public const string KeyPortalUser = "Frame.PortalUser";

        /// <summary>
        /// Prihlasovaci jmeno vcetne domeny, jak ho dal server nebo konfigurace.
        /// </summary>
        public static string GetCurrentUserAuthName()
        {
            HttpContext context = HttpContext.Current;
            if (context != null)
            {
                if (context.User != null && context.User.Identity != null && context.User.Identity.IsAuthenticated
                    && !string.IsNullOrEmpty(context.User.Identity.Name))
                    return context.User.Identity.Name;
                string remoteUser = context.Request.ServerVariables["REMOTE_USER"];
                if (!string.IsNullOrEmpty(remoteUser))
                    return remoteUser;
            }
            return ConfigurationManager.AppSettings[KeyPortalUser];
        }

        /// <summary>
        /// Prihlasovaci jmeno bez domeny ("DOMENA\jmeno" -> "jmeno").
        /// </summary>
        public static string GetCurrentUserCutAuthName()
        {
            string authName = GetCurrentUserAuthName();
            if (authName == null)
                return null;
            int i = authName.LastIndexOf('\\');
            return i >= 0 ? authName.Substring(i + 1) : authName;
        }
    }
}
