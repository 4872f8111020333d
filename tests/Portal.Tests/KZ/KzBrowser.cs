using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Portal.Tests.KZ
{
    /// <summary>
    /// Drives the collateral-card screens as a browser does: keeps the session cookie, sends the
    /// form's fields back on a postback (__VIEWSTATE, __EVENTVALIDATION, inputs, selected options).
    /// </summary>
    public class KzBrowser
    {
        private readonly string baseUrl;
        private readonly CookieContainer cookies = new CookieContainer();

        public KzBrowser(PortalFixture portal)
        {
            baseUrl = portal.BaseUrl;
        }

        /// <summary>Another window (a dialog) of the same browser session as opener.</summary>
        public KzBrowser(KzBrowser opener)
        {
            baseUrl = opener.baseUrl;
            cookies = opener.cookies;
        }

        public int StatusCode { get; private set; }
        public string Url { get; private set; }
        public string Body { get; private set; }
        public string Text { get { return WebUtility.HtmlDecode(Body); } }

        public KzBrowser Get(string relativeUrl)
        {
            return Send(WebRequest.Create(baseUrl + relativeUrl) as HttpWebRequest, null);
        }

        /// <summary>Name of the form field whose name ends with $id (the control's ID).</summary>
        public string Name(string id)
        {
            Match m = Regex.Match(Body, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            if (!m.Success)
                throw new InvalidOperationException("No field " + id + " on " + Url);
            return WebUtility.HtmlDecode(m.Groups[1].Value);
        }

        /// <summary>Value of the input whose name ends with $id.</summary>
        public string Value(string id)
        {
            return PortalPage.Value(Body, id);
        }

        /// <summary>Changes a drop-down with AutoPostBack (the postback its onchange makes).</summary>
        public KzBrowser Select(string id, string value)
        {
            string name = Name(id);
            return PostBack(new Dictionary<string, string> { { name, value } }, name, null);
        }

        /// <summary>Clicks a submit button, sending the given fields (by control ID, or by their full name) with the form.</summary>
        public KzBrowser Click(string buttonId, Dictionary<string, string> fields = null)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (fields != null)
                foreach (KeyValuePair<string, string> f in fields)
                    values[Body.Contains("name=\"" + f.Key + "\"") ? f.Key : Name(f.Key)] = f.Value;
            values[Name(buttonId)] = "x";
            return PostBack(values, "", null);
        }

        /// <summary>Clicks a link button (javascript:__doPostBack).</summary>
        public KzBrowser Link(string id)
        {
            Match m = Regex.Match(WebUtility.HtmlDecode(Body), "__doPostBack\\('([^']*\\$" + Regex.Escape(id) + ")'");
            if (!m.Success)
                throw new InvalidOperationException("No link " + id + " on " + Url);
            return PostBack(new Dictionary<string, string>(), m.Groups[1].Value, null);
        }

        /// <summary>Clicks buttonId with a file chosen in the upload field fileId (a form with a file, multipart/form-data).</summary>
        public KzBrowser Upload(string buttonId, string fileId, string fileName, byte[] content)
        {
            Dictionary<string, string> form = PortalPage.Fields(Body);
            form[Name(buttonId)] = "x";
            string contentType;
            byte[] data = PortalPage.Multipart(form, Name(fileId), fileName, content, out contentType);
            HttpWebRequest request = WebRequest.Create(Url) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = contentType;
            return Send(request, data);
        }

        private KzBrowser PostBack(Dictionary<string, string> values, string target, string argument)
        {
            Dictionary<string, string> form = PortalPage.Fields(Body);
            foreach (KeyValuePair<string, string> v in values)
                form[v.Key] = v.Value;
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = argument ?? "";
            StringBuilder data = new StringBuilder();
            foreach (KeyValuePair<string, string> f in form)
                data.Append(data.Length == 0 ? "" : "&").Append(WebUtility.UrlEncode(f.Key)).Append('=').Append(WebUtility.UrlEncode(f.Value));
            string action = WebUtility.HtmlDecode(Regex.Match(Body, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            HttpWebRequest request = WebRequest.Create(new Uri(new Uri(Url), action)) as HttpWebRequest;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            return Send(request, Encoding.UTF8.GetBytes(data.ToString()));
        }

        private KzBrowser Send(HttpWebRequest request, byte[] data)
        {
            request.CookieContainer = cookies;
            request.Timeout = 300000;
            request.AllowAutoRedirect = true;
            if (data != null)
                using (Stream s = request.GetRequestStream())
                    s.Write(data, 0, data.Length);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = ex.Response as HttpWebResponse;
                if (response == null)
                    throw;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                StatusCode = (int)response.StatusCode;
                Url = response.ResponseUri.ToString();
                Body = reader.ReadToEnd();
            }
            return this;
        }
    }
}
