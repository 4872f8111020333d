/*
 * Calls the FileStore SOAP service to save, delete and read stored files. Each method passes its
 * arguments to Invoke under the operation name and splits the reply array: element 0 is the Status
 * it returns, and element 1, when the operation has one, fills the out parameter. XmlSerializer
 * maps the data classes into the same namespace as the operations, so field names and StatusCode
 * member names must match the service's XML. Check Status.Code before relying on an out value.
 */
namespace NORSATIX.Isor.Common.Services.FileStoreService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>SOAP client of the FileStore service (stored files); Url from appSettings.</summary>
    [WebServiceBinding(Name = "FileStoreServiceSoap", Namespace = FileStoreService.Ns)]
    public partial class FileStoreService : Microsoft.Web.Services3.WebServicesClientProtocol {

        /// <summary>
        /// One namespace for the binding, for every operation's action and request and response
        /// elements, and for every XmlType below.
        /// </summary>
        public const string Ns = "http://schema.bank.example/FileStore";

        [SoapDocumentMethod(Ns + "/SaveFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status SaveFile(File file, out int idFile) {
            object[] results = this.Invoke("SaveFile", new object[] { file });
            // Invoke orders the reply as the return value first, then the out parameters, so index
            // 1 holds the new file's id.
            idFile = (int)results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/DeleteFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status DeleteFile(int idFile) {
            object[] results = this.Invoke("DeleteFile", new object[] { idFile });
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetFile(int idFile, out File file) {
            object[] results = this.Invoke("GetFile", new object[] { idFile });
            file = (File)results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetFileContent", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetFileContent(int idFile, [XmlElement(DataType = "base64Binary")] out byte[] content) {
            object[] results = this.Invoke("GetFileContent", new object[] { idFile });
            content = (byte[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetFileHeader", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetFileHeader(int idFile, out FileHeader fileHeader) {
            object[] results = this.Invoke("GetFileHeader", new object[] { idFile });
            fileHeader = (FileHeader)results[1];
            return (Status)results[0];
        }
    }

    [XmlType(Namespace = FileStoreService.Ns)]
    public partial class FileHeader {
        public string Filename;
        public string ContentType;
        public int ContentLength;
    }

    [XmlType(Namespace = FileStoreService.Ns)]
    public partial class File {
        public FileHeader FileHeader;
        [XmlElement(DataType = "base64Binary")] public byte[] Content;
    }

    [XmlType(Namespace = FileStoreService.Ns)]
    public enum StatusCode { OK, WARNING, ERROR, FATAL }

    [XmlType(Namespace = FileStoreService.Ns)]
    public partial class Message {
        [XmlAttribute] public string Code;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = FileStoreService.Ns)]
    public partial class Status {
        [XmlAttribute] public StatusCode Code;
        [XmlElement("Message")] public Message[] Message;
    }
}
