// Stand-in for the bank's DMS (document management) server: documents, their versions and uploaded files in DMS_* tables.
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ServicesStandIn
{
	[WebService(Namespace = DmsService.Ns)]
	public class DmsService : WebService
	{
		public const string Ns = "http://schema.bank.example/Dms";
		private const string EsdoNew = "ESDOST_NOVY";
		private const string EsdoGenerated = "ESDOST_VYGENEROVAN";
		private const string EsdoCanceled = "ESDOST_ZRUSEN";
		private const string StateNew = "VAULT_DRAFT";
		private const string StateCanceled = "VAULT_CANCEL";

		/// <summary>A new document (state VAULT_DRAFT, no content yet) for the export request; returns its id.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/CreateDocument", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public string CreateDocument(DmsExportRequest request, string user)
		{
			if (request == null || string.IsNullOrEmpty(request.DocumentClass))
				throw new SoapException("Document class is required.", SoapException.ClientFaultCode);
			return Convert.ToString(Db.Scalar(@"insert into DMS_DOCUMENT (NAME, DOCUMENTCLASS, BARCODE, STATE, ESDOSTATE, LOCALID, PARTYID, COMPANYNAME,
				CLIENTNAME, CLIENTSURNAME, CLIENTREGISTRATIONNUMBER, CLIENTREMARK, COLLATERALTYPE, COLLATERALGROUP, EMPLOYEEFIRSTNAME, EMPLOYEELASTNAME, CREATEDBY)
				values (@n, @c, @b, @s, @e, @l, @p, @co, @cn, @cs, @cr, @rm, @ct, @cg, @ef, @el, @u) returning IDDOCUMENT",
				"n", request.DocumentName, "c", request.DocumentClass, "b", request.DmsBarcode, "s", StateNew, "e", EsdoNew, "l", request.LocalId,
				"p", request.PartyId, "co", request.CompanyName, "cn", request.ClientName, "cs", request.ClientSurname, "cr", request.ClientRegistrationNumber,
				"rm", request.ClientRemark, "ct", request.CollateralType, "cg", request.CollateralGroup, "ef", request.EmployeeFirstName,
				"el", request.EmployeeLastName, "u", user));
		}

		/// <summary>Keeps a file for a later SetContent; returns the name to give there.</summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/UploadFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public string UploadFile(string fileName, [XmlElement(DataType = "base64Binary")] byte[] content)
		{
			string stored = Guid.NewGuid().ToString("N") + "_" + fileName;
			Db.Query("insert into DMS_UPLOAD (FILENAME, CONTENT) values (@f, @c)", "f", stored, "c", content ?? new byte[0]);
			return stored;
		}

		/// <summary>
		/// Sets the document's state; with newVersion the uploaded file becomes the content of a new version, otherwise the current
		/// version only takes the state. The archive (ESDO) state follows: generated once there is content, canceled with the document.
		/// </summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/SetContent", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public void SetContent(string documentId, string fileName, string fileType, string state, bool newVersion, string user)
		{
			int id = DocumentId(documentId);
			if (newVersion)
			{
				DataTable upload = Db.Query("select CONTENT from DMS_UPLOAD where FILENAME = @f", "f", fileName ?? "");
				if (upload.Rows.Count == 0)
					throw new SoapException("File " + fileName + " was not uploaded.", SoapException.ClientFaultCode);
				Db.Query(@"insert into DMS_VERSION (IDDOCUMENT, VERSIONNR, FILENAME, FILETYPE, CONTENT, STATE, CREATEDBY)
					select @id, coalesce(max(VERSIONNR), 0) + 1, @f, @t, @c, @s, @u from DMS_VERSION where IDDOCUMENT = @id",
					"id", id, "f", fileName, "t", fileType, "c", upload.Rows[0]["CONTENT"], "s", state, "u", user);
				Db.Query("delete from DMS_UPLOAD where FILENAME = @f", "f", fileName);
			}
			else
				Db.Query("update DMS_VERSION set STATE = @s where IDVERSION = (select max(IDVERSION) from DMS_VERSION where IDDOCUMENT = @id)", "id", id, "s", state);
			Db.Query(@"update DMS_DOCUMENT set STATE = @s,
				ESDOSTATE = case when @s = @cancel then @ec when exists (select 1 from DMS_VERSION where IDDOCUMENT = @id) then @eg else ESDOSTATE end
				where IDDOCUMENT = @id", "id", id, "s", state, "cancel", StateCanceled, "ec", EsdoCanceled, "eg", EsdoGenerated);
		}

		/// <summary>
		/// The document's versions, newest first (allVersions false: the newest only; a document without content is listed as
		/// one entry without version). A state given keeps the versions in that state.
		/// </summary>
		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetList", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public DmsDocumentVersion[] GetList(string documentId, bool allVersions, string state, string user)
		{
			int id = DocumentId(documentId);
			DataTable dt = Db.Query(@"select d.IDDOCUMENT, v.IDVERSION, d.NAME, coalesce(v.CREATEDBY, d.CREATEDBY) as AUTHOR, coalesce(v.STATE, d.STATE) as STATE,
				d.ESDOSTATE, coalesce(v.CREATEDAT, d.CREATEDAT) as CREATEDAT
				from DMS_DOCUMENT d left join DMS_VERSION v on v.IDDOCUMENT = d.IDDOCUMENT
				where d.IDDOCUMENT = @id and (@s = '' or coalesce(v.STATE, d.STATE) = @s) order by v.VERSIONNR desc nulls last", "id", id, "s", state ?? "");
			return dt.Rows.Cast<DataRow>().Take(allVersions ? int.MaxValue : 1).Select(r => new DmsDocumentVersion
			{
				DocumentId = Db.Str(r, "IDDOCUMENT"),
				VersionId = Db.Str(r, "IDVERSION"),
				DocumentName = Db.Str(r, "NAME"),
				Author = Db.Str(r, "AUTHOR"),
				DocumentState = Db.Str(r, "STATE"),
				EsdoState = Db.Str(r, "ESDOSTATE"),
				CreationDate = (DateTime)r["CREATEDAT"]
			}).ToArray();
		}

		private static int DocumentId(string documentId)
		{
			int id;
			if (!int.TryParse(documentId, out id) || Db.Scalar("select 1 from DMS_DOCUMENT where IDDOCUMENT = @id", "id", id) == null)
				throw new SoapException("Document " + documentId + " not found.", SoapException.ClientFaultCode);
			return id;
		}
	}

	/// <summary>GET document?documentId=..&amp;versionId=..: the version's content (the portal links it as the PDF).</summary>
	public class DmsDocumentHandler : IHttpHandler
	{
		public bool IsReusable { get { return true; } }

		public void ProcessRequest(HttpContext context)
		{
			int doc, version;
			int.TryParse(context.Request.QueryString["documentId"], out doc);
			int.TryParse(context.Request.QueryString["versionId"], out version);
			DataTable dt = Db.Query("select FILENAME, FILETYPE, CONTENT from DMS_VERSION where IDDOCUMENT = @d and IDVERSION = @v", "d", doc, "v", version);
			if (dt.Rows.Count == 0)
			{
				context.Response.StatusCode = 404;
				return;
			}
			context.Response.ContentType = Db.Str(dt.Rows[0], "FILETYPE") == "pdf" ? "application/pdf" : "application/octet-stream";
			context.Response.AddHeader("Content-Disposition", "inline; filename=\"" + Db.Str(dt.Rows[0], "FILENAME") + "\"");
			context.Response.BinaryWrite((byte[])dt.Rows[0]["CONTENT"]);
		}
	}

	[XmlType("ExportRequest", Namespace = DmsService.Ns)]
	public class DmsExportRequest
	{
		public string DocumentClass;
		public string DocumentName;
		public string DmsBarcode;
		public string LocalId;
		public string PartyId;
		public string CompanyName;
		public string ClientName;
		public string ClientSurname;
		public string ClientRegistrationNumber;
		public string ClientRemark;
		public string ClientUserAuthName;
		public string CollateralType;
		public string CollateralGroup;
		public string EmployeeFirstName;
		public string EmployeeLastName;
	}

	[XmlType("DocumentVersion", Namespace = DmsService.Ns)]
	public class DmsDocumentVersion
	{
		public string DocumentId;
		public string VersionId;
		public string DocumentName;
		public string Author;
		public string DocumentState;
		public string EsdoState;
		public DateTime CreationDate;
	}
}
