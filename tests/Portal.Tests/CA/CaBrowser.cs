/*
 * Acts as one browser session against the portal's WebForms pages. Open issues a GET, while
 * PostBack, Click and Upload resend the form fields of the last page with some values changed.
 * Every request goes through Request, which shares one cookie container, and Send, which stores
 * the response as the new current page. Controls are addressed by the end of their generated
 * names, which Name resolves against the current page, so each call depends on the page the
 * previous call loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Portal.Tests.CA
{
    /// <summary>
    /// A user's browser on the credit-analysis screens: one session (cookies), WebForms postbacks that send
    /// the page's fields back as the browser would. Seed() loads CA/ca_seed.sql (test folders 990001 simple,
    /// 990002 standard with CreditTool document 990105).
    /// </summary>
    public class CaBrowser
    {
        private readonly PortalFixture portal;
        private readonly CookieContainer cookies = new CookieContainer();

        public CaBrowser(PortalFixture portal)
        {
            this.portal = portal;
        }

        public static void Seed(PortalFixture portal)
        {
            // The seed script's path is built from the repository root the fixture exposes.
            PortalFixture.Psql("", "-f " + Path.Combine(portal.RepoRoot, "tests/Portal.Tests/CA/ca_seed.sql"));
        }

        public static string Screen(long idFolder, string tab = null)
        {
            // PgUrl carries the control path with its slash escaped as %2f, so it stays one query
            // value.
            return "app/MainFrame.aspx?IdTab=Rcb&PgUrl=CreditAnalysis%2fCA_Analysis.ascx&IdFolder=" + idFolder + (tab == null ? "" : "&Tab=" + tab);
        }

        public string Url { get; private set; }
        public string Page { get; private set; }
        public int StatusCode { get; private set; }
        public byte[] Bytes { get; private set; }
        public string ContentType { get; private set; }

        public string Open(string relativeUrl)
        {
            Url = relativeUrl;
            return Send(Request("GET"));
        }

        /// <summary>Posts the page back: its fields, changed by values; a field is named by the end of its name.</summary>
        public string PostBack(params string[] nameValue)
        {
            Dictionary<string, string> f = PortalPage.Fields(Page);
            for (int i = 0; i < nameValue.Length; i += 2)
                f[nameValue[i].StartsWith("__") || nameValue[i].StartsWith("ctl") ? nameValue[i] : Name(nameValue[i])] = nameValue[i + 1];
            HttpWebRequest r = Request("POST");
            r.ContentType = "application/x-www-form-urlencoded";
            Write(r, Encoding.UTF8.GetBytes(Encode(f)));
            return Send(r);
        }

        /// <summary>A click on a button (submit) or a link button (__doPostBack).</summary>
        public string Click(string id)
        {
            // A submit button posts its own name with any value. Anything else is treated as a
            // link button, whose full name goes into __EVENTTARGET as __doPostBack would send it.
            if (Regex.IsMatch(Page, "<input[^>]*type=\"submit\"[^>]*name=\"[^\"]*\\$" + id + "\""))
                return PostBack(id, "x");
            return PostBack("__EVENTTARGET", Name(id), "__EVENTARGUMENT", "");
        }

        public string Upload(string buttonId, string fileId, string fileName, byte[] content)
        {
            Dictionary<string, string> f = PortalPage.Fields(Page);
            // Sending the button's name makes the server raise its click along with the uploaded
            // file.
            f[Name(buttonId)] = "x";
            string contentType;
            byte[] body = PortalPage.Multipart(f, Name(fileId), fileName, content, out contentType);
            HttpWebRequest r = Request("POST");
            r.ContentType = contentType;
            Write(r, body);
            return Send(r);
        }

        /// <summary>The value of the input whose name ends with id.</summary>
        public string Value(string id)
        {
            return PortalPage.Value(Page, id);
        }

        public string Name(string id)
        {
            // The second pattern finds link buttons, whose names appear only in the HTML-encoded
            // __doPostBack call. A missing id throws with the current URL, to show which page
            // lacked it.
            Match m = Regex.Match(Page, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success)
                m = Regex.Match(Page, "__doPostBack\\(&#39;([^&]*\\$" + Regex.Escape(id) + ")&#39;");
            if (!m.Success)
                throw new InvalidOperationException(id + " is not on the page " + Url);
            return m.Groups[1].Value;
        }

        private static string Encode(Dictionary<string, string> f)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var kv in f)
                sb.Append(sb.Length == 0 ? "" : "&").Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
            return sb.ToString();
        }

        private HttpWebRequest Request(string method)
        {
            HttpWebRequest r = (HttpWebRequest)WebRequest.Create(portal.BaseUrl + Url);
            r.Method = method;
            r.CookieContainer = cookies;
            // Redirects are not followed, so a test sees the redirect status itself, and the
            // shared cookies keep the session across requests.
            r.AllowAutoRedirect = false;
            r.Timeout = 120000;
            return r;
        }

        private static void Write(HttpWebRequest r, byte[] data)
        {
            // The length is set before the request stream is opened.
            r.ContentLength = data.Length;
            using (Stream s = r.GetRequestStream())
                s.Write(data, 0, data.Length);
        }

        private string Send(HttpWebRequest r)
        {
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)r.GetResponse();
            }
            catch (WebException ex)
            {
                // Error statuses raise a WebException that still carries the response, which is
                // then read like any other page. Only failures without a response, such as
                // timeouts, are rethrown.
                response = (HttpWebResponse)ex.Response;
                if (response == null)
                    throw;
            }
            using (response)
            using (MemoryStream m = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(m);
                StatusCode = (int)response.StatusCode;
                ContentType = response.ContentType;
                Bytes = m.ToArray();
                // Bytes keeps the raw body for downloads, and Page is the same body decoded as
                // UTF-8.
                Page = Encoding.UTF8.GetString(Bytes);
                return Page;
            }
        }
    }
}
