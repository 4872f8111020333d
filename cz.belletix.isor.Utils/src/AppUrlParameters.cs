using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Parametry adresy portalu (IdTab, PgUrl a dalsi klice dotazu) v poradi, v jakem byly pridany.
    /// Klice se porovnavaji bez ohledu na velikost pismen, kazdy klic je v adrese jen jednou.
    /// </summary>
    [Serializable]
    public class AppUrlParameters
    {
        public const string KeyIdTab = "IdTab";
        public const string KeyPgUrl = "PgUrl";

        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AppUrlParameters()
        {
        }

        public AppUrlParameters(AppUrlParameters copy)
        {
            if (copy == null)
                return;
            foreach (string key in copy.keys)
                AddParameter(key, copy.values[key]);
        }

        public string IdTab
        {
            get { return this[KeyIdTab]; }
            set { this[KeyIdTab] = value; }
        }

        public string PgUrl
        {
            get { return this[KeyPgUrl]; }
            set { this[KeyPgUrl] = value; }
        }

        public string this[string key]
        {
            get
            {
                string value;
                return values.TryGetValue(key, out value) ? value : null;
            }
            set { AddParameter(key, value); }
        }

        public IEnumerable<string> Keys
        {
            get { return keys; }
        }

        /// <summary>
        /// Prida parametr; existujici klic dostane novou hodnotu a zustane na svem miste.
        /// </summary>
        public void AddParameter(string key, string value)
        {
            if (!values.ContainsKey(key))
                keys.Add(key);
            values[key] = value;
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public string GetUrlParamString()
        {
            return GetUrlParamString(true);
        }

        /// <summary>
        /// Vrati "k=v&amp;..." ; s urlEncode=false jsou hodnoty tak, jak byly zadany.
        /// </summary>
        public string GetUrlParamString(bool urlEncode)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string key in keys)
            {
                if (sb.Length > 0)
                    sb.Append('&');
                string value = values[key] ?? string.Empty;
                sb.Append(urlEncode ? HttpUtility.UrlEncode(key) : key).Append('=').Append(urlEncode ? HttpUtility.UrlEncode(value) : value);
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return GetUrlParamString();
        }
    }
}
