// Stands in for the TIF connector's Invocation: one call of an ESB service, sent as an HTTP POST of the request XML.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using TIF.Connector;

namespace TIF.Connector.Net3
{
    /// <summary>
    /// POSTs the request to {esb url}{system}/{name}/{version}. The ESB answers 200 with the response XML,
    /// optionally with the headers TIF-Warning-Code/TIF-Warning-Desc (descriptions URI-escaped); a backend error comes as an HTTP error
    /// with the headers TIF-Error-Code, TIF-Error-Desc, TIF-Error-Fatal and the response XML holding the error in the body:
    /// Invoke throws InvocationBackendException, and the response stays readable with the error kept as the warning.
    /// </summary>
    public class Invocation
    {
        private readonly InvocationClient client;
        private readonly string path;
        private string request;
        private string response;

        public string ClientUserName { get; set; }
        public bool IsWarningIssued { get; private set; }
        public string WarningCode { get; private set; }
        public string WarningDesc { get; private set; }

        private Invocation(InvocationClient client, string path)
        {
            this.client = client;
            this.path = path;
        }

        public static Invocation Create(InvocationClient client, string system, string name, string version)
        {
            if (client == null)
            {
                throw new InvocationClientException("No invocation client");
            }
            return new Invocation(client, string.Format("{0}/{1}/{2}", system, name, version));
        }

        public void SetRequest(string xml)
        {
            try
            {
                XDocument.Parse(xml);
            }
            catch (Exception ex)
            {
                throw new InvocationRequestException("Request is not well-formed XML", ex);
            }
            request = xml;
        }

        public void Invoke()
        {
            if (request == null)
            {
                throw new InvocationClientException("No request set");
            }
            response = null;
            IsWarningIssued = false;
            WarningCode = WarningDesc = null;

            HttpWebRequest http = (HttpWebRequest)WebRequest.Create(new Uri(client.EsbUrl, path));
            http.Method = "POST";
            http.ContentType = "text/xml; charset=utf-8";
            http.Timeout = http.ReadWriteTimeout = client.Timeout;
            if (!string.IsNullOrEmpty(ClientUserName))
            {
                http.Headers["TIF-Client-User"] = ClientUserName;
            }
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(request);
                using (Stream s = http.GetRequestStream())
                {
                    s.Write(body, 0, body.Length);
                }
                using (HttpWebResponse resp = (HttpWebResponse)http.GetResponse())
                {
                    response = Read(resp);
                    WarningCode = resp.Headers["TIF-Warning-Code"];
                    WarningDesc = Header(resp, "TIF-Warning-Desc");
                    IsWarningIssued = !string.IsNullOrEmpty(WarningCode);
                }
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.Timeout)
            {
                throw new InvocationTimeoutException(string.Format("No answer from {0} within {1} ms", path, client.Timeout), ex);
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse err && !string.IsNullOrEmpty(err.Headers["TIF-Error-Code"]))
            {
                using (err)
                {
                    response = Read(err);
                    InvocationBackendException backend = new InvocationBackendException(err.Headers["TIF-Error-Code"], Header(err, "TIF-Error-Desc"),
                        err.Headers["TIF-Error-Fatal"] == "true", response);
                    WarningCode = err.Headers["TIF-Error-Code"];
                    WarningDesc = backend.Message;
                    IsWarningIssued = true;
                    throw backend;
                }
            }
            catch (WebException ex)
            {
                throw new InvocationInvokeException(string.Format("Call of {0} failed", path), ex);
            }
        }

        public string GetResponseString()
        {
            if (response == null)
            {
                throw new InvocationClientException("No response: the service was not invoked successfully");
            }
            return response;
        }

        // The descriptions travel URI-escaped, as headers carry no other characters than ASCII.
        private static string Header(HttpWebResponse resp, string name)
        {
            string value = resp.Headers[name];
            return value == null ? null : Uri.UnescapeDataString(value);
        }

        private static string Read(HttpWebResponse resp)
        {
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return r.ReadToEnd();
            }
        }
    }
}
