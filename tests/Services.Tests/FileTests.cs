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
			byte[] content = Encoding.UTF8.GetBytes("příloha " + Guid.NewGuid());

			int id = AttachmentDb.SaveFile(content, "priloha.txt", AttachmentDb.GetMimeType(Db.Lib(), "txt"));
			string name, error;
			byte[] read;
			bool ok = AttachmentDb.GetContent(id, out name, out read, out error);

			Assert.True(ok, error);
			Assert.Equal("priloha.txt", name);
			Assert.Equal(content, read);
			Assert.Equal(content, FileStore.GetFileContent(id));
			Assert.Equal(1L, Sql.Long("select count(*) from FS_FILE where IDFILE = @id and CONTENTTYPE = 'text/plain'", "id", id));
		}

		[Fact]
		public void GetMimeType_UnknownOrEmptyExtension_GivesApplication()
		{
			Assert.Equal("application/pdf", AttachmentDb.GetMimeType(Db.Lib(), "Pdf"));
			Assert.Equal("application", AttachmentDb.GetMimeType(Db.Lib(), "xyz"));
			Assert.Equal("application", AttachmentDb.GetMimeType(Db.Lib(), ""));
		}

		[Fact]
		public void DeletedFile_CannotBeRead()
		{
			int id = FileStore.SaveFile(new byte[] { 1, 2, 3 }, "a.bin", "application/octet-stream");
			FileStore.DeleteFile(id);

			string name, type, error;
			int length;
			byte[] content;
			Assert.False(FileStore.GetFileHeader(id, out name, out length, out type, out error));
			Assert.Throws<Exception>(() => FileStore.GetFileContent(id));
			Assert.Throws<Exception>(() => FileStore.DeleteFile(id));
		}

		[Fact]
		public void SaveFile_WithoutContent_StoresNothing()
		{
			Assert.Equal(0, FileStore.SaveFile(null, "a.pdf", "application/pdf"));
		}
	}
}
