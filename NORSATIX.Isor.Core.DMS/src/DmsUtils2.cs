using System.IO;
using NORSATIX.Isor.Common.Services;

namespace NORSATIX.Isor.Core.DMS.Services
{
	/// <summary>
	/// Prenos souboru do DMS
	/// </summary>
	public static class DmsUtils2
	{
		/// <summary>
		/// Obsah souboru z FileStore
		/// </summary>
		public static Stream GetStreamForUpload(long idFileStore)
		{
			return new MemoryStream(FileStore.GetFileContent((int)idFileStore));
		}

		/// <summary>
		/// Nahraje soubor do DMS; vraci jmeno, pod kterym ho prevezme EntDocument_SetContent11
		/// </summary>
		public static string UploadFile(Stream stream, string fileName)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				stream.CopyTo(ms);
				return DmsCommunicator.GetService().UploadFile(fileName, ms.ToArray());
			}
		}
	}
}
