/*
 * Stores attachments with AttachmentDb and reads them back through it and through FileStore. Also
 * checks the MIME type lookup and that a deleted attachment can no longer be read.
 */
using System;
using System.Text;
using NORSATIX.Isor.Common.Services;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class FileTests
	{
		[Fact]
		public void Attachment_StoredAndReadBack_ThroughFileStore()
		{
			// The Guid makes the content differ on every run.
			byte[] content = Encoding.UTF8.GetBytes("příloha " + Guid.NewGuid());

			int id = AttachmentDb.SaveFile(content, "priloha.txt", AttachmentDb.GetMimeType(Db.Lib(), "txt"));
			string name, error;
			byte[] read;
			bool ok = AttachmentDb.GetContent(id, out name, out read, out error);

			Assert.True(ok, error);
			Assert.Equal("priloha.txt", name);
			Assert.Equal(content, read);
			Assert.Equal(content, FileStore.GetFileContent(id));
			// The txt extension resolves to text/plain, which is the type stored with the file.
			Assert.Equal(1L, Sql.Long("select count(*) from FS_FILE where IDFILE = @id and CONTENTTYPE = 'text/plain'", "id", id));
		}

		[Fact]
		public void GetMimeType_UnknownOrEmptyExtension_GivesApplication()
		{
			// The lookup ignores the extension's case, and unknown or empty extensions fall back
			// to application.
			Assert.Equal("application/pdf", AttachmentDb.GetMimeType(Db.Lib(), "Pdf"));
			Assert.Equal("application", AttachmentDb.GetMimeType(Db.Lib(), "xyz"));
			Assert.Equal("application", AttachmentDb.GetMimeType(Db.Lib(), ""));
		}

		[Fact]
		public void Attachment_Deleted_CannotBeRead()
		{
			int id = AttachmentDb.SaveFile(new byte[] { 1, 2, 3 }, "a.bin", "application/octet-stream");
			AttachmentDb.DeleteFile(id);

			string name, error;
			byte[] content;
			Assert.False(AttachmentDb.GetContent(id, out name, out content, out error));
		}
	}
}
