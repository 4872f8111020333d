// Stand-in for the bank's SubjectGroup server (client groups, quoted groups, ownership relations): SG_* tables.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ServicesStandIn
{
	[WebService(Namespace = SubjectGroupService.Ns)]
	public class SubjectGroupService : WebService
	{
		public const string Ns = "http://schema.bank.example/SubjectGroup";

		/// <summary>Direction UP: relations where the subject is the subordinate one; otherwise where it is the superordinate one.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetSubjectRelationship", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SgStatus GetSubjectRelationship(SgSubjectIdentifier subjectIdentifier, string direction, [XmlElement("RelationshipType")] string[] relationshipType,
			[XmlElement("SubjectRelationship")] out SgSubjectRelationship[] subjectRelationship)
		{
			string col = string.Equals(direction, "UP", StringComparison.OrdinalIgnoreCase) ? "SUBORDINATEID" : "SUPERORDINATEID";
			DataTable dt = Db.Query("select * from SG_RELATIONSHIP where " + col + " = @id and coalesce(SOURCE, '') = @src"
				+ " and (cardinality(@types) = 0 or RELATIONSHIPTYPE = any (@types))",
				"id", subjectIdentifier.Value ?? "", "src", subjectIdentifier.Source ?? "", "types", relationshipType ?? new string[0]);
			subjectRelationship = dt.Rows.Cast<DataRow>().Select(r => new SgSubjectRelationship
			{
				RelationshipType = Db.Str(r, "RELATIONSHIPTYPE"),
				Portion = r["PORTION"] == DBNull.Value ? 0 : Convert.ToDecimal(r["PORTION"]),
				SubordinateSubjectIdentifier = new SgSubjectIdentifier { Value = Db.Str(r, "SUBORDINATEID"), Source = Db.Str(r, "SOURCE") },
				SuperordinateSubjectIdentifier = new SgSubjectIdentifier { Value = Db.Str(r, "SUPERORDINATEID"), Source = Db.Str(r, "SOURCE") }
			}).ToArray();
			return SgStatus.Ok();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetGroupBySubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SgStatus GetGroupBySubject(SgSubjectIdentifier subjectIdentifier, [XmlElement("GroupType")] string[] groupType, [XmlElement("Group")] out SgGroup[] group)
		{
			DataTable dt = Db.Query("select distinct g.IDGROUP from SG_GROUP g join SG_GROUPMEMBER m on m.IDGROUP = g.IDGROUP"
				+ " where m.SUBJECTID = @id and coalesce(m.SOURCE, '') = @src and (cardinality(@types) = 0 or g.GROUPTYPE = any (@types)) order by 1",
				"id", subjectIdentifier.Value ?? "", "src", subjectIdentifier.Source ?? "", "types", groupType ?? new string[0]);
			group = dt.Rows.Cast<DataRow>().Select(r => Load(Convert.ToInt64(r[0]))).ToArray();
			return SgStatus.Ok();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetGroup", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SgStatus GetGroup(SgGroupIdentifier groupIdentifier, out SgGroup group)
		{
			long id;
			group = long.TryParse(groupIdentifier.Value, out id) ? Load(id) : null;
			if (group == null)
				return SgStatus.Error("NOT_FOUND", "Group " + groupIdentifier.Value + " not found");
			return SgStatus.Ok();
		}

		/// <summary>Groups whose name contains the Name mask (case-insensitive); more than maxCount gives a warning.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/SearchGroup", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SgStatus SearchGroup([XmlElement("SearchMask")] SgSearchMask[] searchMask, int maxCount, [XmlElement("Group")] out SgGroup[] group)
		{
			SgSearchMask name = (searchMask ?? new SgSearchMask[0]).FirstOrDefault(m => m.Code == "Name");
			DataTable dt = Db.Query("select IDGROUP from SG_GROUP where upper(NAME) like '%' || upper(@n) || '%' order by NAME, IDGROUP limit @max",
				"n", name == null ? "" : name.Value.Replace("*", "%"), "max", maxCount + 1);
			group = dt.Rows.Cast<DataRow>().Take(maxCount).Select(r => Load(Convert.ToInt64(r[0]))).ToArray();
			if (dt.Rows.Count > maxCount)
				return new SgStatus { Code = SgStatusCode.WARNING, Message = new[] { new SgMessage { Code = "MAXCOUNT_EXCEEDED", Value = "Nalezeno více než " + maxCount + " skupin." } } };
			return SgStatus.Ok();
		}

		private static SgGroup Load(long id)
		{
			DataTable dt = Db.Query("select * from SG_GROUP where IDGROUP = @id", "id", id);
			if (dt.Rows.Count == 0) return null;
			DataRow r = dt.Rows[0];
			return new SgGroup
			{
				Id = id,
				Code = Db.Str(r, "CODE"),
				Name = Db.Str(r, "NAME"),
				Quoted = (bool)r["QUOTED"],
				GroupMember = Db.Query("select SUBJECTID, SOURCE from SG_GROUPMEMBER where IDGROUP = @id order by SUBJECTID", "id", id).Rows.Cast<DataRow>()
					.Select(m => new SgGroupMember { SubjectIdentifier = new SgSubjectIdentifier { Value = Db.Str(m, "SUBJECTID"), Source = Db.Str(m, "SOURCE") } })
					.ToArray()
			};
		}
	}

	[XmlType("SubjectIdentifier", Namespace = SubjectGroupService.Ns)]
	public class SgSubjectIdentifier
	{
		[XmlAttribute] public string Source;
		[XmlText] public string Value;
	}

	[XmlType("GroupIdentifier", Namespace = SubjectGroupService.Ns)]
	public class SgGroupIdentifier
	{
		[XmlText] public string Value;
	}

	[XmlType("SearchMask", Namespace = SubjectGroupService.Ns)]
	public class SgSearchMask
	{
		[XmlAttribute] public string Code;
		[XmlText] public string Value;
	}

	[XmlType("GroupMember", Namespace = SubjectGroupService.Ns)]
	public class SgGroupMember
	{
		public SgSubjectIdentifier SubjectIdentifier;
	}

	[XmlType("Group", Namespace = SubjectGroupService.Ns)]
	public class SgGroup
	{
		[XmlAttribute] public long Id;
		public string Code;
		public string Name;
		[XmlAttribute] public bool Quoted;
		[XmlElement("GroupMember")] public SgGroupMember[] GroupMember;
	}

	[XmlType("SubjectRelationship", Namespace = SubjectGroupService.Ns)]
	public class SgSubjectRelationship
	{
		public string RelationshipType;
		public decimal Portion;
		public SgSubjectIdentifier SubordinateSubjectIdentifier;
		public SgSubjectIdentifier SuperordinateSubjectIdentifier;
	}

	[XmlType("StatusCode", Namespace = SubjectGroupService.Ns)]
	public enum SgStatusCode { OK, WARNING, ERROR, FATAL }

	[XmlType("Message", Namespace = SubjectGroupService.Ns)]
	public class SgMessage
	{
		[XmlAttribute] public string Code;
		[XmlText] public string Value;
	}

	[XmlType("Status", Namespace = SubjectGroupService.Ns)]
	public class SgStatus
	{
		[XmlAttribute] public SgStatusCode Code;
		[XmlElement("Message")] public SgMessage[] Message;

		public static SgStatus Ok() { return new SgStatus { Code = SgStatusCode.OK, Message = new[] { new SgMessage { Code = "OK", Value = "OK" } } }; }
		public static SgStatus Error(string code, string text) { return new SgStatus { Code = SgStatusCode.ERROR, Message = new[] { new SgMessage { Code = code, Value = text } } }; }
	}
}
