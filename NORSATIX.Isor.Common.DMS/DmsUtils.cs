/*
 * Records requests to send PDF documents to a document management system as rows in RM_EXPORTDMS.
 * SendToDMS stores the file, then inserts a request row. ResendToDMS and CancelExportToDMS change
 * that row by its IDEXPORTDMS. GetExportRequests lists the rows for one local identifier and
 * sender. Enum values are stored and matched by their names.
 */
using cz.belletix.db;
using System;
using System.Data;

namespace NORSATIX.Isor.Common.DMS
{
	public class DmsUtils
	{
		/// <summary>
		/// Stored by name in SENDER_CODE, so renaming a member stops GetExportRequests from finding
		/// rows already written.
		/// </summary>
		public enum DmsExportSender
		{
			MS,
			ODM,
		}

		public enum DmsExportType
		{
			NONE,
			HEAD, // hlavny pdf dokument
			ATTACHMENT, // priloha do dms
		}

		/// <summary>
		/// Prefixes "MSL" to the next sequence value, left-padded with zeros to ten characters; for
		/// example, 42 gives "MSL0000000042".
		/// </summary>
		public static string GetNextDmsBarcode(DBLib db)
		{
			string sql = "SELECT 'MSL' || LPAD(TO_CHAR(DMS_BARCODE_SEQ.NEXTVAL), 10, '0') FROM DUAL";
			return db.GetResult(sql, null);
		}

		public static void SendToDMS(DBLib db, DocumentInfo document, DmsExportSender sender, DmsExportType exportType)
		{
			// The file is saved first because the row needs the returned FILESTOREID.
			long fileStoreId = Services.FileStore.SaveFile(document.DocumentData, string.Format("{0}.pdf", document.DocumentName), "application/pdf");

			string sql = @"INSERT INTO RM_EXPORTDMS (IDEXPORTDMS, IDMANAGERDOCUMENT, EXPORTTYPE, REQUESTDAT, IDUSERREQUESTED, IDEXPORTSTATE, SENDATTEMPT_CNT, USER_AUTHNAME, FILESTOREID, SENDER_CODE, LOCAL_IDENTIFIER,
							DOCUMENT_NAME, DMS_BARCODE, AGREEMENT_NUMBER, DOCUMENT_CLASS, COMPANY_NAME, CLIENT_NAME, CLIENT_SURNAME, PARTY_ID, DMS_ID)
							VALUES (RM_EXPORTDMS_SEQ.NEXTVAL, @IDMANDOC, @EXPTYPE, @NOW, @IDU, 1, 0, @AUN, @FSID, @SRC, @ID, @NAME, @BARCODE, @AGRNR, @CLASS, @COMP, @CL1, @CL2, @SBLID, @DMSID)";

			var param = new ParameterCollection(db);
			// Only MS requests fill IDMANAGERDOCUMENT, with the same value as LocalIdentifier. For
			// other senders no parameter is bound, so the placeholder is replaced with NULL in the
			// SQL text.
			if (sender == DmsExportSender.MS)
			{
				param.AddLong("IDMANDOC", document.LocalIdentifier);
			}
			else
			{
				sql = sql.Replace("@IDMANDOC", "NULL");
			}

			param.AddString("EXPTYPE", exportType.ToString("F"));
			param.AddString("AUN", CutAuthName(document.UserAuthName));
			param.AddDateTime("NOW", DateTime.Now);
			param.AddLong("IDU", document.IdUser);
			param.AddLong("FSID", fileStoreId);
			param.AddString("SRC", sender.ToString("F"));
			param.AddLong("ID", document.LocalIdentifier);
			param.AddString("NAME", document.DocumentName);
			param.AddString("BARCODE", document.DmsBarcode);
			param.AddString("AGRNR", document.AgreementNumber);
			param.AddString("CLASS", document.DocumentClass);
			param.AddString("COMP", document.CompanyName);
			param.AddString("CL1", document.ClientName);
			param.AddString("CL2", document.ClientSurname);
			param.AddString("SBLID", document.PartyId);
			param.AddString("DMSID", document.DmsId);

			db.ExecuteNonQuery(sql, param);
		}

		public static void ResendToDMS(DBLib db, long idExportDms)
		{
			// Sets the row back to the same state and zero attempt count that SendToDMS gives a
			// new row.
			string sql = "update RM_EXPORTDMS set IDEXPORTSTATE = 1, SENDATTEMPT_CNT = 0 where IDEXPORTDMS = @ID";
			var param = new ParameterCollection(db);
			param.AddLong("ID", idExportDms);

			db.ExecuteNonQuery(sql, param);
		}

		public static void CancelExportToDMS(DBLib db, long idExportDms, long idUser)
		{
			// Cancellation time comes from the database clock, while REQUESTDAT uses the
			// application's DateTime.Now.
			string sql = "update RM_EXPORTDMS set IDEXPORTSTATE = 5, CANCELEDAT = sysdate, IDUSERCANCELED = @IDUSER where IDEXPORTDMS = @ID";
			var param = new ParameterCollection(db);
			param.AddLong("IDUSER", idUser);
			param.AddLong("ID", idExportDms);

			db.ExecuteNonQuery(sql, param);
		}

		public static DataTable GetExportRequests(DBLib db, long localIdentifier, DmsExportSender sender)
		{
			// Newest first. User names are left-joined, so rows without a requesting or cancelling
			// user still appear. The inner join drops rows whose state has no ID_EXPORTSTATETYPE
			// entry.
			string sql = @"SELECT E.IDEXPORTDMS, E.DOCUMENT_NAME, E.REQUESTDAT, E.EXPORTTYPE, EST.NAME AS STATENAME,
							E.LAST_SENDATTEMPT, E.SENDATTEMPT_CNT, E.CANCELEDAT, U.FIRSTNAME || ' ' || U.SURNAME AS REQUESTDUSER, CU.FIRSTNAME || ' ' || CU.SURNAME AS CANCELEDUSER,
							E.DMSVERSION, E.IDEXPORTSTATE, E.DMS_ID
							FROM RM_EXPORTDMS E
							JOIN ID_EXPORTSTATETYPE EST ON EST.IDEXPORTSTATETYPE = E.IDEXPORTSTATE
							LEFT JOIN RM_USER U ON U.IDUSER = E.IDUSERREQUESTED
							LEFT JOIN RM_USER CU ON CU.IDUSER = E.IDUSERCANCELED
							WHERE E.LOCAL_IDENTIFIER = @ID AND E.SENDER_CODE = @SRC
							ORDER BY E.REQUESTDAT DESC";

			var param = new ParameterCollection(db);
			param.AddString("SRC", sender.ToString("F"));
			param.AddLong("ID", localIdentifier);

			DataTable dt = new DataTable();
			db.FillDataTable(dt, sql, param);
			return dt;
		}

		/// <summary>
		/// Returns the text from the first "CZA" to the end, matched case-insensitively; for
		/// example, "corp\cza01" gives "cza01". Text without it is returned unchanged, and null
		/// throws.
		/// </summary>
		private static string CutAuthName(string authName)
		{
			if (!authName.ToUpper().Contains("CZA"))
			{
				return authName;
			}
			else
			{
				return authName.Substring(authName.ToUpper().IndexOf("CZA"));
			}
		}
	}
}
