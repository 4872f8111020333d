/*
 * Queues documents for export with DmsUtils and checks the rows written to RM_EXPORTDMS, read
 * through GetExportRequests and direct queries with Sql. The first test follows a request through
 * queued, canceled and resent. The second shows that a document from sender ODM does not appear in
 * the MS listing.
 */
using System;
using System.Data;
using System.Text;
using NORSATIX.Isor.Common.DMS;
using NORSATIX.Isor.Common.Services;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class DmsTests
	{
		[Fact]
		public void Dms_DocumentQueuedWithStoredContent_ListedAndCanceled()
		{
			// A fresh sequence value as the local identifier keeps rows from other runs out of the
			// listing, so Single expects exactly this request.
			long local = Sql.Long("select nextval('RM_EXPORTDMS_SEQ')");
			string barcode = DmsUtils.GetNextDmsBarcode(Db.Lib());
			DocumentInfo doc = new DocumentInfo
			{
				LocalIdentifier = local, DocumentData = Encoding.UTF8.GetBytes("%PDF-1.4 smlouva"), DocumentName = "Smlouva", DocumentClass = "CONTRACT",
				DmsBarcode = barcode, PartyId = "42", ClientName = "Jan", ClientSurname = "Novák", IdUser = 1, UserAuthName = "bank\\cza7"
			};

			DmsUtils.SendToDMS(Db.Lib(), doc, DmsUtils.DmsExportSender.MS, DmsUtils.DmsExportType.HEAD);
			DataTable list = DmsUtils.GetExportRequests(Db.Lib(), local, DmsUtils.DmsExportSender.MS);

			Assert.Matches("^MSL[0-9]{10}$", barcode);
			Assert.Single(list.Rows);
			Assert.Equal("Smlouva", list.Rows[0]["DOCUMENT_NAME"]);
			Assert.Equal("HEAD", list.Rows[0]["EXPORTTYPE"]);
			// A new request has state 1. Cancel sets it to 5 and resend sets it back to 1, as the
			// last lines check.
			Assert.Equal(1L, Convert.ToInt64(list.Rows[0]["IDEXPORTSTATE"]));
			long idExport = Convert.ToInt64(list.Rows[0]["IDEXPORTDMS"]);
			// Only the part of UserAuthName after the backslash is stored.
			Assert.Equal("cza7", Convert.ToString(Sql.Scalar("select USER_AUTHNAME from RM_EXPORTDMS where IDEXPORTDMS = @id", "id", idExport)));
			Assert.Equal(local, Sql.Long("select IDMANAGERDOCUMENT from RM_EXPORTDMS where IDEXPORTDMS = @id", "id", idExport));
			int fileStoreId = (int)Sql.Long("select FILESTOREID from RM_EXPORTDMS where IDEXPORTDMS = @id", "id", idExport);
			// The row holds only the file store id, and the content read from the store must equal
			// the bytes sent.
			Assert.Equal(doc.DocumentData, FileStore.GetFileContent(fileStoreId));

			DmsUtils.CancelExportToDMS(Db.Lib(), idExport, 1);
			Assert.Equal(5L, Convert.ToInt64(DmsUtils.GetExportRequests(Db.Lib(), local, DmsUtils.DmsExportSender.MS).Rows[0]["IDEXPORTSTATE"]));
			DmsUtils.ResendToDMS(Db.Lib(), idExport);
			Assert.Equal(1L, Convert.ToInt64(DmsUtils.GetExportRequests(Db.Lib(), local, DmsUtils.DmsExportSender.MS).Rows[0]["IDEXPORTSTATE"]));
		}

		[Fact]
		public void Dms_OtherSender_LinksNoManagerDocument()
		{
			long local = Sql.Long("select nextval('RM_EXPORTDMS_SEQ')");
			DocumentInfo doc = new DocumentInfo { LocalIdentifier = local, DocumentData = new byte[] { 1 }, DocumentName = "Příloha", UserAuthName = "novak" };

			DmsUtils.SendToDMS(Db.Lib(), doc, DmsUtils.DmsExportSender.ODM, DmsUtils.DmsExportType.ATTACHMENT);

			Assert.Empty(DmsUtils.GetExportRequests(Db.Lib(), local, DmsUtils.DmsExportSender.MS).Rows);
			// With sender ODM, IDMANAGERDOCUMENT stays null, so no manager document is linked.
			Assert.Equal(DBNull.Value, Sql.Scalar("select IDMANAGERDOCUMENT from RM_EXPORTDMS where LOCAL_IDENTIFIER = @id and SENDER_CODE = 'ODM'", "id", local));
			Assert.Equal("novak", Convert.ToString(Sql.Scalar("select USER_AUTHNAME from RM_EXPORTDMS where LOCAL_IDENTIFIER = @id", "id", local)));
		}
	}
}
