// Stand-in for the bank's FileStore server: files kept in table FS_FILE.
using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace ServicesStandIn
{
	[WebService(Namespace = FileStoreService.Ns)]
	public class FileStoreService : WebService
	{
		public const string Ns = "http://schema.bank.example/FileStore";

		[WebMethod]
		[SoapDocumentMethod(Ns + "/SaveFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public FsStatus SaveFile(FsFile file, out int idFile)
		{
			idFile = 0;
			if (file == null || file.Content == null || file.FileHeader == null || string.IsNullOrEmpty(file.FileHeader.Filename))
				return FsStatus.Error("File name and content are required.");
			idFile = Convert.ToInt32(Db.Scalar("insert into FS_FILE (FILENAME, CONTENTTYPE, CONTENTLENGTH, CONTENT) values (@n, @t, @l, @c) returning IDFILE",
				"n", file.FileHeader.Filename, "t", file.FileHeader.ContentType ?? "application/octet-stream", "l", file.Content.Length, "c", file.Content));
			return FsStatus.Ok();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/DeleteFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public FsStatus DeleteFile(int idFile)
		{
			object n = Db.Scalar("with d as (update FS_FILE set DELETEDAT = now() where IDFILE = @id and DELETEDAT is null returning 1) select count(*) from d", "id", idFile);
			return Convert.ToInt32(n) == 1 ? FsStatus.Ok() : FsStatus.Error("File " + idFile + " not found.");
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetFile", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public FsStatus GetFile(int idFile, out FsFile file)
		{
			DataRow r = Load(idFile);
			file = r == null ? null : new FsFile { FileHeader = Header(r), Content = (byte[])r["CONTENT"] };
			return r == null ? FsStatus.Error("File " + idFile + " not found.") : FsStatus.Ok();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetFileContent", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public FsStatus GetFileContent(int idFile, [XmlElement(DataType = "base64Binary")] out byte[] content)
		{
			DataRow r = Load(idFile);
			content = r == null ? null : (byte[])r["CONTENT"];
			return r == null ? FsStatus.Error("File " + idFile + " not found.") : FsStatus.Ok();
		}

		[WebMethod]
		[SoapDocumentMethod(Ns + "/GetFileHeader", RequestNamespace = Ns, ResponseNamespace = Ns)]
		public FsStatus GetFileHeader(int idFile, out FsFileHeader fileHeader)
		{
			DataRow r = Load(idFile);
			fileHeader = r == null ? null : Header(r);
			return r == null ? FsStatus.Error("File " + idFile + " not found.") : FsStatus.Ok();
		}

		private static DataRow Load(int idFile)
		{
			DataTable dt = Db.Query("select * from FS_FILE where IDFILE = @id and DELETEDAT is null", "id", idFile);
			return dt.Rows.Count == 0 ? null : dt.Rows[0];
		}

		private static FsFileHeader Header(DataRow r)
		{
			return new FsFileHeader { Filename = Db.Str(r, "FILENAME"), ContentType = Db.Str(r, "CONTENTTYPE"), ContentLength = Convert.ToInt32(r["CONTENTLENGTH"]) };
		}
	}

	[XmlType("FileHeader", Namespace = FileStoreService.Ns)]
	public class FsFileHeader
	{
		public string Filename;
		public string ContentType;
		public int ContentLength;
	}

	[XmlType("File", Namespace = FileStoreService.Ns)]
	public class FsFile
	{
		public FsFileHeader FileHeader;
		[XmlElement(DataType = "base64Binary")] public byte[] Content;
	}

	[XmlType("StatusCode", Namespace = FileStoreService.Ns)]
	public enum FsStatusCode { OK, WARNING, ERROR, FATAL }

	[XmlType("Message", Namespace = FileStoreService.Ns)]
	public class FsMessage
	{
		[XmlAttribute] public string Code;
		[XmlText] public string Value;
	}

	[XmlType("Status", Namespace = FileStoreService.Ns)]
	public class FsStatus
	{
		[XmlAttribute] public FsStatusCode Code;
		[XmlElement("Message")] public FsMessage[] Message;

		public static FsStatus Ok() { return new FsStatus { Code = FsStatusCode.OK }; }
		public static FsStatus Error(string text) { return new FsStatus { Code = FsStatusCode.ERROR, Message = new[] { new FsMessage { Code = "ERROR", Value = text } } }; }
	}
}
