// Stands in for the TIF connector's client and its factory: the client holds the ESB address read from a TCFN file.
using System;
using System.Xml.Linq;
using TIF.Connector;

namespace TIF.Connector.Net3
{
    /// <summary>
    /// TCFN file: &lt;tcfn&gt;&lt;esb url="http://localhost:PORT/esb/" timeout="30000"/&gt;&lt;/tcfn&gt; (timeout in ms, optional).
    /// </summary>
    public class InvocationClientFactory
    {
        public static InvocationClientFactory NewInstance()
        {
            return new InvocationClientFactory();
        }

        public InvocationClient NewInvocationClient(string tcfnConfigFilePath)
        {
            try
            {
                XElement esb = XDocument.Load(tcfnConfigFilePath).Root.Element("esb");
                string timeout = (string)esb.Attribute("timeout");
                return new InvocationClient(new Uri((string)esb.Attribute("url")), string.IsNullOrEmpty(timeout) ? 30000 : int.Parse(timeout));
            }
            catch (Exception ex)
            {
                throw new InvocationClientFactoryException(string.Format("TCFN configuration '{0}' cannot be read", tcfnConfigFilePath), ex);
            }
        }
    }

    public class InvocationClient
    {
        internal Uri EsbUrl { get; private set; }
        internal int Timeout { get; private set; }

        internal InvocationClient(Uri esbUrl, int timeout)
        {
            EsbUrl = esbUrl;
            Timeout = timeout;
        }
    }
}
