// Stand-in for the bank's SubjectDirectory server (partner register): subjects with dated attributes in SD_* tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ServicesStandIn
{
	[WebService(Namespace = SubjectDirectoryService.Ns)]
	public class SubjectDirectoryService : WebService
	{
		public const string Ns = "http://schema.bank.example/SubjectDirectory";

		/// <summary>Search mask code -> attribute codes it looks in.</summary>
		private static readonly Dictionary<string, string[]> maskAttributes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
		{
			{ "IC", new[] { "IC" } }, { "RC", new[] { "RC" } }, { "ICRC", new[] { "IC", "RC" } }, { "Tradename", new[] { "Tradename" } },
			{ "SWIFT", new[] { "SWIFT" } }, { "SIEBEL", new[] { "SubjectIdentifier.SIEBEL", "SIEBEL" } }, { "BirthDate", new[] { "BirthDate" } },
			{ "Name", new[] { "Tradename", "Surname" } }, { "Forename", new[] { "Forename" } }
		};

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetLocalSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetLocalSubject(string localCode, out SdSubject subject)
		{
			subject = LoadSubject(SubjectIdByLocalCode(localCode));
			return SdStatus.Success();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetSubject(SdSubjectIdentifier subjectIdentifier, out SdSubject subject)
		{
			subject = LoadSubject(SubjectId(subjectIdentifier));
			if (subject == null)
				return SdStatus.Error("NOT_FOUND", "Subject " + subjectIdentifier.Value + " (" + subjectIdentifier.Source + ") not found");
			return SdStatus.Success();
		}

		/// <summary>Subjects matching every mask (text masks: prefix, case-insensitive); more than maxCount gives a warning.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/SearchSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus SearchSubject([XmlElement("SearchMask")] SdSearchMask[] searchMask, int maxCount, [XmlElement("Subject")] out SdSubject[] subject)
		{
			string sql = "select s.IDSUBJECT from SD_SUBJECT s where s.VALIDTO is null";
			List<object> pars = new List<object>();
			int i = 0;
			foreach (SdSearchMask m in searchMask ?? new SdSearchMask[0])
			{
				string p = "@m" + i++;
				if (string.Equals(m.Code, "SurnameForename", StringComparison.OrdinalIgnoreCase))
					sql += " and exists (select 1 from SD_ATTRIBUTE a, SD_ATTRIBUTE b where a.IDSUBJECT = s.IDSUBJECT and b.IDSUBJECT = s.IDSUBJECT"
						+ " and a.CODE = 'Surname' and b.CODE = 'Forename' and upper(a.VALUE || ' ' || b.VALUE) like upper(" + p + ") || '%')";
				else if (maskAttributes.ContainsKey(m.Code))
					sql += " and exists (select 1 from SD_ATTRIBUTE a where a.IDSUBJECT = s.IDSUBJECT and a.CODE = any (" + p + "c)"
						+ " and upper(a.VALUE) like upper(" + p + ") || '%')";
				else
					return SdStatus.Error("INVALID_MASK", "Unknown search mask " + m.Code).Out(out subject);
				pars.Add(p.Substring(1)); pars.Add(m.Value.Replace("*", "%"));
				pars.Add(p.Substring(1) + "c"); pars.Add(maskAttributes.ContainsKey(m.Code) ? maskAttributes[m.Code] : new string[0]);
			}
			pars.Add("max"); pars.Add(maxCount + 1);
			DataTable ids = Db.Query(sql + " order by s.IDSUBJECT limit @max", pars.ToArray());
			subject = ids.Rows.Cast<DataRow>().Take(maxCount).Select(r => LoadSubject(Convert.ToInt32(r[0]))).ToArray();
			if (ids.Rows.Count > maxCount)
				return SdStatus.Warning("MAXCOUNT_EXCEEDED", "Nalezeno více než " + maxCount + " subjektů.");
			return SdStatus.Success();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetSubjectRelations", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetSubjectRelations(SdSubjectIdentifier subjectIdentifier, [XmlElement("Relation")] out SdMasterSubjectRelation[] relation)
		{
			DataTable dt = Db.Query("select IDMASTERSUBJECT, RELATIONTYPE from SD_RELATION where IDSUBJECT = @id", "id", SubjectId(subjectIdentifier) ?? 0);
			relation = dt.Rows.Cast<DataRow>()
				.Select(r => new SdMasterSubjectRelation { RelationType = Db.Str(r, "RELATIONTYPE"), MasterSubject = Master(LoadSubject(Convert.ToInt32(r[0]))) }).ToArray();
			return SdStatus.Success();
		}

		/// <summary>Subjects that merged into the local subject (their successor is it).</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetLocalSubjectDirectPredecessor", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetLocalSubjectDirectPredecessor(string localCode, [XmlElement("SubjectInfo")] out SdSubjectInfo[] subjectInfo)
		{
			DataTable dt = Db.Query("select IDSUBJECT from SD_SUBJECT where IDSUCCESSOR = @id order by IDSUBJECT", "id", SubjectIdByLocalCode(localCode) ?? 0);
			subjectInfo = dt.Rows.Cast<DataRow>().Select(r => Info(Convert.ToInt32(r[0]))).ToArray();
			return SdStatus.Success();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetLocalSubjectSuccessor", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetLocalSubjectSuccessor(string localCode, [XmlElement("SubjectInfo")] out SdSubjectInfo[] subjectInfo)
		{
			DataTable dt = Db.Query("select IDSUCCESSOR from SD_SUBJECT where IDSUBJECT = @id and IDSUCCESSOR is not null", "id", SubjectIdByLocalCode(localCode) ?? 0);
			subjectInfo = dt.Rows.Cast<DataRow>().Select(r => Info(Convert.ToInt32(r[0]))).ToArray();
			return SdStatus.Success();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetUpdatedLocalSubjects", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus GetUpdatedLocalSubjects(DateTime since, [XmlElement("LocalCode")] out string[] localCode)
		{
			DataTable dt = Db.Query("select l.LOCALCODE from SD_LOCALCODE l join SD_SUBJECT s on s.IDSUBJECT = l.IDSUBJECT where s.LASTUPDATE > @since order by 1",
				"since", since);
			localCode = dt.Rows.Cast<DataRow>().Select(r => Db.Str(r, "LOCALCODE")).ToArray();
			return SdStatus.Success();
		}

		/// <summary>Records the local code (ISOR partner id) under which the subject is known.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/MapLocalSubject", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public SdStatus MapLocalSubject(string localCode, int idSubject)
		{
			if (LoadSubject(idSubject) == null)
				return SdStatus.Error("NOT_FOUND", "Subject " + idSubject + " not found");
			Db.Query("insert into SD_LOCALCODE (LOCALCODE, IDSUBJECT) values (@c, @id) on conflict (LOCALCODE) do update set IDSUBJECT = @id",
				"c", localCode, "id", idSubject);
			return SdStatus.Success();
		}

		private static int? SubjectIdByLocalCode(string localCode)
		{
			object id = Db.Scalar("select IDSUBJECT from SD_LOCALCODE where LOCALCODE = @c", "c", localCode ?? "");
			return id == null ? (int?)null : Convert.ToInt32(id);
		}

		/// <summary>No source: the SD id; else the identifier the source gave (attribute SubjectIdentifier.SOURCE or SOURCE).</summary>
		private static int? SubjectId(SdSubjectIdentifier ident)
		{
			if (string.IsNullOrEmpty(ident.Source))
			{
				int id;
				return int.TryParse(ident.Value, out id) ? id : (int?)null;
			}
			object found = Db.Scalar("select min(IDSUBJECT) from SD_ATTRIBUTE where CODE in ('SubjectIdentifier.' || @s, @s) and VALUE = @v and VALIDTO is null",
				"s", ident.Source, "v", ident.Value ?? "");
			return found == null || found == DBNull.Value ? (int?)null : Convert.ToInt32(found);
		}

		private static SdSubject LoadSubject(int? id)
		{
			if (id == null) return null;
			DataTable dt = Db.Query("select * from SD_SUBJECT where IDSUBJECT = @id", "id", id.Value);
			if (dt.Rows.Count == 0) return null;
			DataRow r = dt.Rows[0];
			SdSubject s = new SdSubject
			{
				Id = id.Value,
				SubjectType = Db.Str(r, "SUBJECTTYPE"),
				Name = Db.Str(r, "NAME"),
				Status = Db.Str(r, "STATUS"),
				StatusDate = r["STATUSDATE"] == DBNull.Value ? DateTime.MinValue : (DateTime)r["STATUSDATE"],
				ValidFrom = (DateTime)r["VALIDFROM"],
				ValidToSpecified = r["VALIDTO"] != DBNull.Value,
				ValidTo = r["VALIDTO"] == DBNull.Value ? DateTime.MinValue : (DateTime)r["VALIDTO"],
				LastUpdate = (DateTime)r["LASTUPDATE"],
				LastUpdateSpecified = true,
				SuccessorIdSpecified = r["IDSUCCESSOR"] != DBNull.Value,
				SuccessorId = r["IDSUCCESSOR"] == DBNull.Value ? 0 : Convert.ToInt32(r["IDSUCCESSOR"])
			};
			s.LocalCode = Db.Query("select LOCALCODE from SD_LOCALCODE where IDSUBJECT = @id order by 1", "id", id.Value)
				.Rows.Cast<DataRow>().Select(x => Db.Str(x, "LOCALCODE")).ToArray();
			s.Attribute = Db.Query("select CODE, VALUE, VALIDFROM, VALIDTO from SD_ATTRIBUTE where IDSUBJECT = @id order by IDATTRIBUTE", "id", id.Value)
				.Rows.Cast<DataRow>().Select(x => new SdSubjectAttribute
				{
					Code = Db.Str(x, "CODE"),
					Value = Db.Str(x, "VALUE"),
					ValidFrom = (DateTime)x["VALIDFROM"],
					ValidTo = x["VALIDTO"] == DBNull.Value ? DateTime.MinValue : (DateTime)x["VALIDTO"]
				}).ToArray();
			return s;
		}

		private static string Attr(SdSubject s, string code)
		{
			SdSubjectAttribute a = s.Attribute.LastOrDefault(x => x.Code == code && x.ValidTo == DateTime.MinValue);
			return a == null ? null : a.Value;
		}

		private static SdMasterSubject Master(SdSubject s)
		{
			return new SdMasterSubject
			{
				Code = Attr(s, "SubjectIdentifier.SIEBEL") ?? s.Id.ToString(),
				Name = s.Name,
				Status = s.Status,
				PartyType = s.SubjectType != null && s.SubjectType.EndsWith("_FO") ? "PRIVATE" : "CORPORATE",
				PersonalIdentificationCode = Attr(s, "RC"),
				CompanyIdentificationCode = Attr(s, "IC"),
				BankIdentificationCode = Attr(s, "SWIFT")
			};
		}

		private static SdSubjectInfo Info(int id)
		{
			return new SdSubjectInfo { Id = id, MasterSubject = Master(LoadSubject(id)) };
		}
	}

	[XmlType("Subject", Namespace = SubjectDirectoryService.Ns)]
	public class SdSubject
	{
		[XmlElement("LocalCode")] public string[] LocalCode;
		public string SubjectType;
		public string Name;
		[XmlElement("Attribute")] public SdSubjectAttribute[] Attribute;
		[XmlAttribute] public int Id;
		[XmlAttribute] public int SuccessorId;
		[XmlIgnore] public bool SuccessorIdSpecified;
		[XmlAttribute] public DateTime ValidFrom;
		[XmlAttribute] public DateTime ValidTo;
		[XmlIgnore] public bool ValidToSpecified;
		[XmlAttribute] public DateTime LastUpdate;
		[XmlIgnore] public bool LastUpdateSpecified;
		[XmlAttribute] public string Status;
		[XmlAttribute] public DateTime StatusDate;
	}

	[XmlType("SubjectAttribute", Namespace = SubjectDirectoryService.Ns)]
	public class SdSubjectAttribute
	{
		public string Code;
		public string Value;
		[XmlAttribute] public DateTime ValidFrom;
		[XmlAttribute] public DateTime ValidTo;
	}

	[XmlType("SubjectIdentifier", Namespace = SubjectDirectoryService.Ns)]
	public class SdSubjectIdentifier
	{
		[XmlAttribute] public string Source;
		[XmlText] public string Value;
	}

	[XmlType("SearchMask", Namespace = SubjectDirectoryService.Ns)]
	public class SdSearchMask
	{
		[XmlAttribute] public string Code;
		[XmlText] public string Value;
	}

	[XmlType("MasterSubject", Namespace = SubjectDirectoryService.Ns)]
	public class SdMasterSubject
	{
		public string Code;
		public string Name;
		public string Status;
		public string PartyType;
		public string PersonalIdentificationCode;
		public string CompanyIdentificationCode;
		public string BankIdentificationCode;
	}

	[XmlType("MasterSubjectRelation", Namespace = SubjectDirectoryService.Ns)]
	public class SdMasterSubjectRelation
	{
		public string RelationType;
		public SdMasterSubject MasterSubject;
	}

	[XmlType("SubjectInfo", Namespace = SubjectDirectoryService.Ns)]
	public class SdSubjectInfo
	{
		[XmlAttribute] public int Id;
		public SdMasterSubject MasterSubject;
	}

	[XmlType("StatusCode", Namespace = SubjectDirectoryService.Ns)]
	public enum SdStatusCode { SUCCESS, WARNING, ERROR, FATAL }

	[XmlType("Message", Namespace = SubjectDirectoryService.Ns)]
	public class SdMessage
	{
		[XmlAttribute] public string Code;
		[XmlText] public string Value;
	}

	[XmlType("Status", Namespace = SubjectDirectoryService.Ns)]
	public class SdStatus
	{
		[XmlAttribute] public SdStatusCode Code;
		[XmlElement("Message")] public SdMessage[] Message;

		public static SdStatus Success() { return new SdStatus { Code = SdStatusCode.SUCCESS, Message = new[] { new SdMessage { Code = "OK", Value = "OK" } } }; }
		public static SdStatus Warning(string code, string text) { return new SdStatus { Code = SdStatusCode.WARNING, Message = new[] { new SdMessage { Code = code, Value = text } } }; }
		public static SdStatus Error(string code, string text) { return new SdStatus { Code = SdStatusCode.ERROR, Message = new[] { new SdMessage { Code = code, Value = text } } }; }

		public SdStatus Out<T>(out T value) where T : class
		{
			value = null;
			return this;
		}
	}
}
