using System;
using System.Web;
using System.Web.UI.WebControls;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Pomocne funkce portalu pro adresy a seznamy.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Virtualni cesta aplikace zakoncena lomitkem, napr. "/" nebo "/isor/".
        /// </summary>
        public static string AppPathWithSlash()
        {
            string path = HttpRuntime.AppDomainAppVirtualPath ?? "/";
            return path.EndsWith("/") ? path : path + "/";
        }

        /// <summary>
        /// Adresa serveru "http://host:port/"; s withAppPath i s cestou aplikace.
        /// </summary>
        public static string GetServerUrl(bool withAppPath)
        {
            Uri url = HttpContext.Current.Request.Url;
            string server = url.GetLeftPart(UriPartial.Authority);
            return withAppPath ? server + AppPathWithSlash() : server + "/";
        }

        /// <summary>
        /// Parametr dotazu jako cislo; chybejici nebo necislny parametr da null.
        /// </summary>
        public static long? GetUrlLongParameter(string name)
        {
            long value;
            if (long.TryParse(HttpContext.Current.Request.QueryString[name], out value))
                return value;
            return null;
        }

        /// <summary>
        /// Vybere polozku s danou hodnotou; neni-li v seznamu, vyber se nezmeni.
        /// </summary>
        public static void SelectItemByValue(ListItemCollection items, string value)
        {
            ListItem item = items.FindByValue(value);
            if (item == null)
                return;
            foreach (ListItem i in items)
                i.Selected = false;
            item.Selected = true;
        }
    }
}
