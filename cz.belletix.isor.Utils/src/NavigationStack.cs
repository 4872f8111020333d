using System;
using System.Collections.Generic;
using System.Web;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Zasobnik navratovych adres portalu, jeden na session. Polozka je stranka (PgUrl) a adresa,
    /// na kterou se z ni vraci (MainFrame.aspx?...).
    /// </summary>
    [Serializable]
    public class NavigationStack
    {
        private const string SessionKey = "NavigationStack";

        [Serializable]
        private class Polozka
        {
            public string PgUrl;
            public string Url;
            public AppUrlParameters Parametry;
        }

        private readonly List<Polozka> zasobnik = new List<Polozka>();

        /// <summary>
        /// Zasobnik aktualni session (zalozi ho pri prvnim volani).
        /// </summary>
        public static NavigationStack GetNS()
        {
            var session = HttpContext.Current.Session;
            NavigationStack ns = session[SessionKey] as NavigationStack;
            if (ns == null)
            {
                ns = new NavigationStack();
                session[SessionKey] = ns;
            }
            return ns;
        }

        /// <summary>
        /// Adresa stranky MainFrame.aspx (bez parametru).
        /// </summary>
        public static string MainFrameUrl
        {
            get { return Util.AppPathWithSlash() + "app/MainFrame.aspx"; }
        }

        public bool IsEmpty
        {
            get { return zasobnik.Count == 0; }
        }

        public int NestingLevel
        {
            get { return zasobnik.Count; }
        }

        public void PushUrl(AppUrlParameters url)
        {
            if (url == null)
                return;
            zasobnik.Add(new Polozka { PgUrl = url.PgUrl, Parametry = new AppUrlParameters(url) });
        }

        public void PushUrl(string pgUrl, string url)
        {
            zasobnik.Add(new Polozka { PgUrl = pgUrl, Url = url });
        }

        /// <summary>
        /// Je-li na vrcholu tataz stranka, nahradi ji; jinak vlozi novou polozku.
        /// </summary>
        public void PushOrSetTopUrl(AppUrlParameters url)
        {
            if (url == null)
                return;
            if (!IsEmpty && SamePage(zasobnik[zasobnik.Count - 1].PgUrl, url.PgUrl))
                zasobnik.RemoveAt(zasobnik.Count - 1);
            PushUrl(url);
        }

        /// <summary>
        /// Odebere vrchol zasobniku.
        /// </summary>
        public void PopUrl()
        {
            if (!IsEmpty)
                zasobnik.RemoveAt(zasobnik.Count - 1);
        }

        /// <summary>
        /// Adresa predchozi stranky: preskoci polozky aktualni stranky currentPgUrl a odebere prvni jinou.
        /// Prazdny zasobnik vyhodi InvalidOperationException.
        /// </summary>
        public string PopUrl(string currentPgUrl)
        {
            string url = Pop(currentPgUrl, null, null);
            if (url == null)
                throw new InvalidOperationException("NavigationStack is empty");
            return url;
        }

        /// <summary>
        /// Jako PopUrl(string); pri prazdnem zasobniku vrati adresu defaultUrl.
        /// </summary>
        public string PopUrl(string currentPgUrl, AppUrlParameters defaultUrl)
        {
            return Pop(currentPgUrl, null, null) ?? BuildUrl(defaultUrl);
        }

        /// <summary>
        /// Jako PopUrl(string, AppUrlParameters), preskoci ale jen polozky aktualni stranky se stejnou
        /// hodnotou parametru paramName, jakou ma currentUrl.
        /// </summary>
        public string PopUrlWithParam(string currentPgUrl, string paramName, AppUrlParameters currentUrl)
        {
            return Pop(currentPgUrl, paramName, currentUrl) ?? BuildUrl(currentUrl);
        }

        /// <summary>
        /// True, kdyz zasobnik neobsahuje jinou stranku nez pgUrl.
        /// </summary>
        public bool IsOnlyThisPage(string pgUrl)
        {
            return zasobnik.TrueForAll(p => SamePage(p.PgUrl, pgUrl));
        }

        private string Pop(string currentPgUrl, string paramName, AppUrlParameters currentUrl)
        {
            while (!IsEmpty)
            {
                Polozka top = zasobnik[zasobnik.Count - 1];
                zasobnik.RemoveAt(zasobnik.Count - 1);
                bool aktualni = SamePage(top.PgUrl, currentPgUrl);
                if (aktualni && paramName != null && top.Parametry != null)
                    aktualni = string.Equals(top.Parametry[paramName], currentUrl[paramName], StringComparison.OrdinalIgnoreCase);
                if (!aktualni)
                    return top.Url ?? BuildUrl(top.Parametry);
            }
            return null;
        }

        private static bool SamePage(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static string BuildUrl(AppUrlParameters p)
        {
            return MainFrameUrl + "?" + p.GetUrlParamString();
        }
    }
}
