/*
 * Calls the DMS SOAP service to create documents, upload file bytes, set content and state, and
 * list versions. Each method sends its arguments to Invoke in parameter order and returns element
 * 0 of the reply array, the operation's return value; SetContent has no return value and ignores
 * the reply.
 */
namespace NORSATIX.Isor.Core.DMS.Services.DmsService
{
	using System.Web.Services;
	using System.Web.Services.Protocols;
	using System.Xml.Serialization;

	/// <summary>SOAP client of the DMS service; Url from appSettings (DMS_WebService_Url).</summary>
	[WebServiceBinding(Name = "DmsServiceSoap", Namespace = DmsService.Ns)]
	public partial class DmsService : SoapHttpClientProtocol
	{
		public const string Ns = "http://schema.bank.example/Dms";

		[SoapDocumentMethod(Ns + "/CreateDocument", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public string CreateDocument(ExportRequest request, string user)
		{
			// The returned string is the new document's id, which DmsCommunicator wraps in
			// DmsInfo.
			return (string)this.Invoke("CreateDocument", new object[] { request, user })[0];
		}

		[SoapDocumentMethod(Ns + "/UploadFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public string UploadFile(string fileName, [XmlElement(DataType = "base64Binary")] byte[] content)
		{
			// The content is sent in a single request as base64 text.
			return (string)this.Invoke("UploadFile", new object[] { fileName, content })[0];
		}

		[SoapDocumentMethod(Ns + "/SetContent", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public void SetContent(string documentId, string fileName, string fileType, string state, bool newVersion, string user)
		{
			this.Invoke("SetContent", new object[] { documentId, fileName, fileType, state, newVersion, user });
		}

		[SoapDocumentMethod(Ns + "/GetList", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public DmsDocumentInfo[] GetList(string documentId, bool allVersions, string state, string user)
		{
			// DmsCommunicator.EntDocument_GetList turns a null array into an empty list.
			return (DmsDocumentInfo[])this.Invoke("GetList", new object[] { documentId, allVersions, state, user })[0];
		}
	}
}
