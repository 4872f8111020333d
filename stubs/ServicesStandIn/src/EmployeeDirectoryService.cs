// Stand-in for the bank's employee directory (ASMX): employees in table ED_EMPLOYEE, answers as XML nodes.
using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;

namespace ServicesStandIn
{
	[WebService(Namespace = EmployeeDirectoryService.Ns)]
	public class EmployeeDirectoryService : WebService
	{
		public const string Ns = "http://schema.bank.example/EmployeeDirectory";

		/// <summary>The employee by login "domain\login" (or "domain/login"); the status comes in <paramref name="status"/>.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetEmployeeByAuthname", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public XmlNode GetEmployeeByAuthname(string authName, out XmlNode status)
		{
			return One(Db.Query("select * from ED_EMPLOYEE where lower(replace(AUTHNAME, '/', '\\')) = lower(replace(@a, '/', '\\'))", "a", authName ?? ""), out status);
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetEmployeeByCode", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public XmlNode GetEmployeeByCode(string code, out XmlNode status)
		{
			return One(Db.Query("select * from ED_EMPLOYEE where lower(CODE) = lower(@c)", "c", code ?? ""), out status);
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetEmployee", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public XmlNode GetEmployee(int id, out XmlNode status)
		{
			return One(Db.Query("select * from ED_EMPLOYEE where ID = @id", "id", id), out status);
		}

		/// <summary>
		/// Employees whose login (with or without the domain) matches the mask's authName ('%' any text, '%%' a percent sign);
		/// returns the status, the employees come in <paramref name="result"/>.
		/// </summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/FindEmployee", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public XmlNode FindEmployee(XmlNode searchMask, out XmlNode result)
		{
			XmlNode mask = searchMask == null ? null : searchMask.SelectSingleNode("descendant-or-self::authName");
			string like = (mask == null ? "" : mask.InnerText).Replace("\\", "\\\\").Replace("_", "\\_").Replace("%%", "\\%");
			DataTable dt = Db.Query("select * from ED_EMPLOYEE where lower(AUTHNAME) like @m or lower(regexp_replace(AUTHNAME, '^.*[\\\\/]', '')) like @m order by ID",
				"m", like.ToLower());
			XmlDocument doc = new XmlDocument();
			XmlElement list = doc.CreateElement("EMPLOYEES");
			foreach (DataRow r in dt.Rows)
				list.AppendChild(Employee(doc, r));
			result = list;
			return Status(dt.Rows.Count > 0 ? "OK" : "NOTFOUND");
		}

		private static XmlNode One(DataTable dt, out XmlNode status)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement list = doc.CreateElement("EMPLOYEES");
			if (dt.Rows.Count > 0)
				list.AppendChild(Employee(doc, dt.Rows[0]));
			status = Status(dt.Rows.Count > 0 ? "OK" : "NOTFOUND");
			return list;
		}

		private static XmlNode Status(string code)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("RESULT");
			XmlElement status = doc.CreateElement("STATUS");
			Add(doc, status, "CODE", code);
			root.AppendChild(status);
			return root;
		}

		private static XmlElement Employee(XmlDocument doc, DataRow r)
		{
			XmlElement e = doc.CreateElement("EMPLOYEE");
			Add(doc, e, "ID", Db.Str(r, "ID"));
			Add(doc, e, "CODE", Db.Str(r, "CODE"));
			Add(doc, e, "AUTHNAME", Db.Str(r, "AUTHNAME"));
			Add(doc, e, "FORENAME", Db.Str(r, "FORENAME"));
			Add(doc, e, "SURNAME", Db.Str(r, "SURNAME"));
			Add(doc, e, "EMAIL", Db.Str(r, "EMAIL"));
			foreach (string part in new[] { "POSITION", "DEPARTMENT", "LOCATION" })
			{
				XmlElement p = doc.CreateElement(part);
				Add(doc, p, "CODE", Db.Str(r, part + "CODE"));
				e.AppendChild(p);
			}
			return e;
		}

		private static void Add(XmlDocument doc, XmlElement parent, string name, string value)
		{
			XmlElement e = doc.CreateElement(name);
			e.InnerText = value ?? "";
			parent.AppendChild(e);
		}
	}
}
