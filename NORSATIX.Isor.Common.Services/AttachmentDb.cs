/*
 * Stores, deletes and reads files by passing each call to FileStore, and looks up a MIME type for
 * a file extension in RM_FILEMIMETYPE. Every member is static and keeps no state. The MIME lookup
 * uses the database connection the caller passes in.
 */
using System;
using System.Web;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Services
{
	public class AttachmentDb
	{
		public static void DeleteFile(int aIdFile)
		{
			FileStore.DeleteFile(aIdFile);
		}

		public static int SaveFile(HttpPostedFile aPostedFile)
		{
			return FileStore.SaveFile(aPostedFile);
		}

		public static int SaveFile(byte[] aBytes, string aFileName, string aContentType)
		{
			return FileStore.SaveFile(aBytes, aFileName, aContentType);
		}

		public static string GetMimeType(DBLib aDb, string aExtension)
		{
			// A null or empty extension returns the fallback "application" without querying.
			if (string.IsNullOrEmpty(aExtension)) return "application";
			ParameterCollection lParameters = new ParameterCollection(aDb);
			// Upper-casing here and UPPER() in the query make the match case-insensitive, so "pdf"
			// and "PDF" find the same row; only rows valid at the database's current time count.
			lParameters.AddString("EXT", aExtension.ToUpper());

			string lSql = @"SELECT MIMETYPE FROM RM_FILEMIMETYPE
											WHERE UPPER(FILEEXTENSION) = @EXT and sysdate between validfrom and validto";
			string result = aDb.GetResult(lSql, lParameters);
			// If no valid row is found, or MIMETYPE is empty, the result falls back to
			// "application".
			if (string.IsNullOrEmpty(result)) result = "application";
			return result;
		}

		public static byte[] GetContent(int aIdFileStore)
		{
			return FileStore.GetFileContent(aIdFileStore);
		}

		public static bool GetContent(int aIdFileStore, out string aFileName, out byte[] aFile, out string aErrorMsg)
		{
			// Size and MIME type from FileStore.GetFile are received but not passed on to the
			// caller.
			int aFileSize;
			String aMimeType;
			return FileStore.GetFile(aIdFileStore, out aFileName, out aFileSize, out aMimeType, out aFile, out aErrorMsg);
		}
	}
}
