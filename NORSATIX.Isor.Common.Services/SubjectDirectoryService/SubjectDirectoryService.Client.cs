/*
 * Calls the SubjectDirectory SOAP service, which resolves partner subjects. It looks a subject up
 * by local code or by a source-qualified identifier, searches by masks capped at a count, and
 * reads relations and the direct predecessors and successors of a local subject. It also lists the
 * local codes changed since a time and maps a local code to a subject id. Each method passes its
 * arguments to Invoke in parameter order and unpacks the reply with element 0 as the returned
 * Status and element 1 as the out value; MapLocalSubject has only the status. The helper classes
 * are redeclared in this namespace, so its Status, Message and SubjectIdentifier are distinct from
 * the same-named types of the other service clients.
 */
namespace NORSATIX.Isor.Common.Services.SubjectDirectoryService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>SOAP client of the SubjectDirectory service (partner register); Url from appSettings.</summary>
    [WebServiceBinding(Name = "SubjectDirectoryServiceSoap", Namespace = SubjectDirectoryService.Ns)]
    public partial class SubjectDirectoryService : Microsoft.Web.Services3.WebServicesClientProtocol {

        public const string Ns = "http://schema.bank.example/SubjectDirectory";

        [SoapDocumentMethod(Ns + "/GetLocalSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetLocalSubject(string localCode, out Subject subject) {
            object[] results = this.Invoke("GetLocalSubject", new object[] { localCode });
            subject = (Subject)results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetSubject(SubjectIdentifier subjectIdentifier, out Subject subject) {
            object[] results = this.Invoke("GetSubject", new object[] { subjectIdentifier });
            subject = (Subject)results[1];
            return (Status)results[0];
        }

        /// <summary>
        /// The XmlElement names on the arrays make each mask a repeated SearchMask element and each
        /// found subject a repeated Subject element, with no wrapping element.
        /// </summary>
        [SoapDocumentMethod(Ns + "/SearchSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status SearchSubject([XmlElement("SearchMask")] SearchMask[] searchMask, int maxCount, [XmlElement("Subject")] out Subject[] subject) {
            object[] results = this.Invoke("SearchSubject", new object[] { searchMask, maxCount });
            subject = (Subject[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetSubjectRelations", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetSubjectRelations(SubjectIdentifier subjectIdentifier, [XmlElement("Relation")] out MasterSubjectRelation[] relation) {
            object[] results = this.Invoke("GetSubjectRelations", new object[] { subjectIdentifier });
            relation = (MasterSubjectRelation[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetLocalSubjectDirectPredecessor", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetLocalSubjectDirectPredecessor(string localCode, [XmlElement("SubjectInfo")] out SubjectInfo[] subjectInfo) {
            object[] results = this.Invoke("GetLocalSubjectDirectPredecessor", new object[] { localCode });
            subjectInfo = (SubjectInfo[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetLocalSubjectSuccessor", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetLocalSubjectSuccessor(string localCode, [XmlElement("SubjectInfo")] out SubjectInfo[] subjectInfo) {
            object[] results = this.Invoke("GetLocalSubjectSuccessor", new object[] { localCode });
            subjectInfo = (SubjectInfo[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetUpdatedLocalSubjects", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetUpdatedLocalSubjects(System.DateTime since, [XmlElement("LocalCode")] out string[] localCode) {
            // XmlSerializer writes since as xs:dateTime, so its DateTimeKind decides whether an
            // offset is sent: Local adds the machine's offset, Utc adds Z, and Unspecified sends
            // none.
            object[] results = this.Invoke("GetUpdatedLocalSubjects", new object[] { since });
            localCode = (string[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/MapLocalSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status MapLocalSubject(string localCode, int idSubject) {
            object[] results = this.Invoke("MapLocalSubject", new object[] { localCode, idSubject });
            return (Status)results[0];
        }
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class SubjectAttribute {
        public string Code;
        public string Value;
        /// <summary>
        /// Validity bounds come as attributes; because the fields are non-nullable DateTime, an
        /// attribute missing from the reply leaves DateTime.MinValue.
        /// </summary>
        [XmlAttribute] public System.DateTime ValidFrom;
        [XmlAttribute] public System.DateTime ValidTo;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class SubjectIdentifier {
        /// <summary>
        /// Source is an attribute naming where the identifier comes from, and the identifier itself
        /// is the element's text.
        /// </summary>
        [XmlAttribute] public string Source;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class SearchMask {
        [XmlAttribute] public string Code;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class MasterSubject {
        public string Code;
        public string Name;
        public string Status;
        public string PartyType;
        public string PersonalIdentificationCode;
        public string CompanyIdentificationCode;
        public string BankIdentificationCode;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class MasterSubjectRelation {
        public string RelationType;
        public MasterSubject MasterSubject;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class SubjectInfo {
        /// <summary>
        /// Id is an attribute of the SubjectInfo element, while MasterSubject is a child element.
        /// </summary>
        [XmlAttribute] public int Id;
        public MasterSubject MasterSubject;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public enum StatusCode { SUCCESS, WARNING, ERROR, FATAL }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class Message {
        [XmlAttribute] public string Code;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectDirectoryService.Ns)]
    public partial class Status {
        [XmlAttribute] public StatusCode Code;
        /// <summary>
        /// Each Message is a repeated Message element directly under Status, with its code as an
        /// attribute and its text as the value.
        /// </summary>
        [XmlElement("Message")] public Message[] Message;
    }
}
