/*
 * Calls the SubjectGroup SOAP service for client groups. It reads a subject's relationships in a
 * given direction, filtered by relationship types, and the groups a subject belongs to. It also
 * fetches a single group by identifier and searches groups by masks capped at a count. Each method
 * sends its arguments to Invoke in parameter order and reads element 0 of the reply as the
 * returned Status and element 1 as the out value. The two group-list methods replace a null list
 * with an empty array; GetSubjectRelationship passes its array through as received.
 */
namespace NORSATIX.Isor.Common.Services.SubjectGroupService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>SOAP client of the SubjectGroup service (client groups); Url from appSettings.</summary>
    [WebServiceBinding(Name = "SubjectGroupServiceSoap", Namespace = SubjectGroupService.Ns)]
    public partial class SubjectGroupService : Microsoft.Web.Services3.WebServicesClientProtocol {

        public const string Ns = "http://schema.bank.example/SubjectGroup";

        [SoapDocumentMethod(Ns + "/GetSubjectRelationship", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetSubjectRelationship(SubjectIdentifier subjectIdentifier, string direction, [XmlElement("RelationshipType")] string[] relationshipType, [XmlElement("SubjectRelationship")] out SubjectRelationship[] subjectRelationship) {
            // relationshipType goes out as repeated RelationshipType elements; the out array is
            // not defaulted, so a caller has to handle null.
            object[] results = this.Invoke("GetSubjectRelationship", new object[] { subjectIdentifier, direction, relationshipType });
            subjectRelationship = (SubjectRelationship[])results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetGroupBySubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetGroupBySubject(SubjectIdentifier subjectIdentifier, [XmlElement("GroupType")] string[] groupType, [XmlElement("Group")] out Group[] group) {
            object[] results = this.Invoke("GetGroupBySubject", new object[] { subjectIdentifier, groupType });
            // If index 1 is null, the ?? turns it into an empty array, so callers can loop over
            // the groups without a null check.
            group = (Group[])results[1] ?? new Group[0];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/GetGroup", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status GetGroup(GroupIdentifier groupIdentifier, out Group group) {
            object[] results = this.Invoke("GetGroup", new object[] { groupIdentifier });
            group = (Group)results[1];
            return (Status)results[0];
        }

        [SoapDocumentMethod(Ns + "/SearchGroup", RequestNamespace = Ns, ResponseNamespace = Ns)]
        public Status SearchGroup([XmlElement("SearchMask")] SearchMask[] searchMask, int maxCount, [XmlElement("Group")] out Group[] group) {
            object[] results = this.Invoke("SearchGroup", new object[] { searchMask, maxCount });
            group = (Group[])results[1] ?? new Group[0];
            return (Status)results[0];
        }
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class SubjectIdentifier {
        [XmlAttribute] public string Source;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class GroupIdentifier {
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class SearchMask {
        [XmlAttribute] public string Code;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class GroupMember {
        public SubjectIdentifier SubjectIdentifier;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class Group {
        /// <summary>
        /// Id and Quoted are attributes of the Group element; Code and Name are child elements.
        /// </summary>
        [XmlAttribute] public long Id;
        public string Code;
        public string Name;
        [XmlAttribute] public bool Quoted;
        /// <summary>
        /// Starts as an empty array, so a Group created in code has no null member list until
        /// something assigns one.
        /// </summary>
        [XmlElement("GroupMember")] public GroupMember[] GroupMember = new GroupMember[0];
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class SubjectRelationship {
        public string RelationshipType;
        /// <summary>
        /// Portion is decimal, so the share is kept without binary floating-point rounding.
        /// </summary>
        public decimal Portion;
        public SubjectIdentifier SubordinateSubjectIdentifier;
        public SubjectIdentifier SuperordinateSubjectIdentifier;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public enum StatusCode { OK, WARNING, ERROR, FATAL }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class Message {
        [XmlAttribute] public string Code;
        [XmlText] public string Value;
    }

    [XmlType(Namespace = SubjectGroupService.Ns)]
    public partial class Status {
        [XmlAttribute] public StatusCode Code;
        [XmlElement("Message")] public Message[] Message;
    }
}
