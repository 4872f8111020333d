/*
 * Calls the employee directory over SOAP with untyped XML, so callers get raw XmlNode results and
 * parse them themselves. The three lookups (by sign-in name, by code and by numeric id) return the
 * employee node and hand the status node out. FindEmployee does the reverse: it returns the status
 * node and hands the found employees out.
 */
namespace NORSATIX.Isor.Common.Services.UserService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;

    /// <summary>SOAP client of the employee directory (ASMX); Url and Timeout from appSettings.</summary>
    [WebServiceBinding(Name = "EmployeeDirectoryWebServiceSoap", Namespace = EmployeeDirectoryWebService.Ns)]
    public partial class EmployeeDirectoryWebService : SoapHttpClientProtocol {

        public const string Ns = "http://schema.bank.example/EmployeeDirectory";

        [SoapDocumentMethod(Ns + "/GetEmployeeByAuthname", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetEmployeeByAuthname(string authName, out XmlNode status) {
            // Index 0 is the return value (the employee) and index 1 the out status; FindEmployee
            // reads them the other way round.
            object[] results = this.Invoke("GetEmployeeByAuthname", new object[] { authName });
            status = (XmlNode)results[1];
            return (XmlNode)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetEmployeeByCode", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetEmployeeByCode(string code, out XmlNode status) {
            object[] results = this.Invoke("GetEmployeeByCode", new object[] { code });
            status = (XmlNode)results[1];
            return (XmlNode)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetEmployee", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode GetEmployee(int id, out XmlNode status) {
            object[] results = this.Invoke("GetEmployee", new object[] { id });
            status = (XmlNode)results[1];
            return (XmlNode)results[0];
        }

        /// <summary>Returns the status; the employees found come in <paramref name="result"/>.</summary>
        [SoapDocumentMethod(Ns + "/FindEmployee", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public XmlNode FindEmployee(XmlNode searchMask, out XmlNode result) {
            // A whole XmlDocument is replaced by its root element before sending; any other node
            // is sent as given.
            object[] results = this.Invoke("FindEmployee", new object[] { searchMask is XmlDocument ? ((XmlDocument)searchMask).DocumentElement : searchMask });
            result = (XmlNode)results[1];
            return (XmlNode)results[0];
        }
    }
}
