/*
 * Converts Word and Excel files to PDF bytes by going through files on disk, plus small helpers
 * for writing and reading those files. Each conversion writes the input bytes to a uniquely named
 * file in the temp folder found by GetAppDirPath. WordFile or ExcelFile then saves a PDF beside it
 * under the same base name, and the input file is deleted. ReadPdfFromFile reads the PDF back and
 * deletes it as well. PrintFileToPdf picks the conversion by extension and passes PDF bytes
 * through unchanged.
 */
using System;
using System.IO;
using System.Web;
using NORSATIX.Privivel.Common.WordUtility;
using NORSATIX.Isor.Common.ExcelUtility;

namespace NORSATIX.Isor.Common.Pdf
{
	public class PdfUtils
	{
		#region File commands
		
		public static void WriteBytesToTemp(byte[] aFileContent, string aPath, string aFileName)
		{

			// aPath must end with one separator: it is cut off for the folder check (temp\ checks
			// temp), while Path.Combine below uses the full path; an empty path throws.
			if (!Directory.Exists(aPath.Remove(aPath.Length - 1)))
			{
				Directory.CreateDirectory(aPath.Remove(aPath.Length - 1));
			}
			string lFileToWrite = Path.Combine(aPath, aFileName);
			// FileMode.Create overwrites any existing file of that name.
			BinaryWriter bw = new BinaryWriter(File.Open(lFileToWrite, FileMode.Create));
			bw.Write(aFileContent);
			bw.Flush();
			bw.Close();
			bw = null;
		}

		public static void WriteStringToTemp(string aFileContent, string aPath, string aFileName)
		{
			if (!Directory.Exists(aPath.Remove(aPath.Length - 1)))
			{
				Directory.CreateDirectory(aPath.Remove(aPath.Length - 1));
			}
			string lFileToWrite = Path.Combine(aPath, aFileName);
			// Same as WriteBytesToTemp, but the text goes through a StreamWriter in its default
			// UTF-8 encoding.
			StreamWriter sw = new StreamWriter(File.Open(lFileToWrite, FileMode.Create));
			sw.Write(aFileContent);
			sw.Flush();
			sw.Close();
			sw = null;
		}

		/// <summary>
		/// ctenim pdf do byte pole z disku.
		/// </summary>
		/// <param name="aFullName">plna cesta, soubor s priponou</param>
		public static byte[] ReadPdfFromFile(string aFullName, bool aDeleteTemps)
		{
			// A missing file returns null instead of throwing.
			if (!File.Exists(aFullName))
			{
				return null;
			}

			FileStream fs = null;
			bool lFileOpen = false;
			// Retries the open until it succeeds; each IOException, such as another process still
			// holding the file, is swallowed and the open is tried again at once, and other
			// exceptions pass up.
			while (!lFileOpen)
			{
				try
				{
					fs = File.Open(aFullName, FileMode.Open);
					lFileOpen = true;
				}
				catch (IOException)
				{

				}
			}

			FileInfo fl = new System.IO.FileInfo(aFullName);
			BinaryReader br = new BinaryReader(fs);
			// The length is cast to int and the whole file is read in one call.
			byte[] pdf = br.ReadBytes((int)fl.Length);
			br.Close();
			br = null;
			fs.Close();
			fs = null;

			if (aDeleteTemps)
			{
				// Deletion is retried until the file is gone, and each failure is swallowed.
				while (File.Exists(aFullName))
				{
					try
					{
						File.Delete(aFullName);
					}
					catch (Exception)
					{
					}
				}
			}
			return pdf;
		}

		#endregion

		/// <summary>
		/// Smaze docasny soubor.
		/// </summary>
		/// <param name="aFilePath">plna cesta, soubor s priponou</param>
		public static void DeleteTmpFile(string aFilePath)
		{
			File.Delete(aFilePath);
		}

		/// <summary>
		/// Prochazi nadrazene adresare aplikace, dokud nenajde adresar obsahujici slozku temp.
		/// </summary>
		public static string GetAppDirPath()
		{
			// Walks up from the application base directory and returns the first folder, starting
			// with the base itself, that has a temp subfolder.
			string path = AppDomain.CurrentDomain.BaseDirectory;
			DirectoryInfo curFol = new DirectoryInfo(path);

			while (true)
			{
				if (Directory.Exists(Path.Combine(curFol.FullName, "temp")))
				{
					return curFol.FullName;
				}
				curFol = curFol.Parent;
			}
		}

		/// <summary>
		/// Podle pripony zavola spravnou metodu na konverzi do PDF.
		/// </summary>
		/// <param name="aExtension">Pouze docx, xlsx a pdf</param>
		public static byte[] PrintFileToPdf(byte[] aFile, string aExtension)
		{
			// The extension is matched without a dot and in any case: "DOCX" matches, while
			// ".docx" falls to the default and throws NotImplementedException.
			switch (aExtension.ToLower())
			{
				case "docx":
					return PrintWordFileToPdf(aFile);
				case "xlsx":
					return PrintExcelFileToPdf(aFile);
				case "pdf":
					return aFile;
				default:
					throw new NotImplementedException(string.Format("Convert '{0}' format to PDF not implemented.", aExtension));
			}
		}

		public static byte[] PrintWordFileToPdf(byte[] aFile)
		{
			#region Prepare
			bool lDeleteTemps = true; // Pouze z duvodu kolizi na disku, ktere pocas behu kontroluju.
			// The trailing backslash matters because WriteBytesToTemp strips the last character
			// before checking the folder.
			string lTempPath = Path.Combine(GetAppDirPath(), "temp\\");
			// The name comes from the tick count and a GUID, and the output shares the base name, e.g.
			// TMP_<ticks>_<guid>.docx becomes TMP_<ticks>_<guid>.pdf.
			string lFileName = "TMP_" + DateTime.Now.Ticks + "_" + Guid.NewGuid().ToString("N") + ".docx";
			WriteBytesToTemp(aFile, lTempPath, lFileName);
			string lFullName = Path.Combine(lTempPath, lFileName);
			string lReturnFullName = Path.ChangeExtension(lFullName, ".pdf");

			#endregion
			#region Save

			WordFile xDoc = new WordFile(lFullName);
			xDoc.SaveAsPdf(lReturnFullName);
			xDoc.Dispose();
			#endregion
			#region Clean

			// Only the input copy is removed here; the PDF is removed by ReadPdfFromFile, because
			// lDeleteTemps is passed on.
			if (lDeleteTemps)
			{
				File.Delete(lFullName);
			}

			#endregion

			return PdfUtils.ReadPdfFromFile(lReturnFullName, lDeleteTemps);
		}

		/// <summary>
		/// Same flow as PrintWordFileToPdf, with an .xlsx temp file converted by ExcelFile.
		/// </summary>
		public static byte[] PrintExcelFileToPdf(byte[] aFile)
		{
			#region Prepare
			bool lDeleteTemps = true; // Pouze z duvodu kolizi na disku, ktere pocas behu kontroluju.
			string lTempPath = Path.Combine(PdfUtils.GetAppDirPath(), "temp\\");
			string lFileName = "TMP_" + DateTime.Now.Ticks + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
			PdfUtils.WriteBytesToTemp(aFile, lTempPath, lFileName);
			string lFullName = Path.Combine(lTempPath, lFileName);
			string lReturnFullName = Path.ChangeExtension(lFullName, ".pdf");

			#endregion
			#region Save

			ExcelFile xDoc = new ExcelFile(lFullName);
			xDoc.SaveAsPdf(lReturnFullName);
			xDoc.Dispose();
			#endregion
			#region Clean

			if (lDeleteTemps)
			{
				File.Delete(lFullName);
			}

			#endregion

			return PdfUtils.ReadPdfFromFile(lReturnFullName, lDeleteTemps);
		}

		/// <summary>
		/// Same flow as PrintExcelFileToPdf, but only the given sheet is saved, numbered however
		/// ExcelFile.SaveSheetAsPdf expects.
		/// </summary>
		public static byte[] PrintExcelSheetToPdf(byte[] aFile, int sheet)
		{
			#region Prepare
			bool lDeleteTemps = true; // Pouze z duvodu kolizi na disku, ktere pocas behu kontroluju.
			string lTempPath = Path.Combine(PdfUtils.GetAppDirPath(), "temp\\");
			string lFileName = "TMP_" + DateTime.Now.Ticks + "_" + Guid.NewGuid().ToString("N") + ".xlsx";
			PdfUtils.WriteBytesToTemp(aFile, lTempPath, lFileName);
			string lFullName = Path.Combine(lTempPath, lFileName);
			string lReturnFullName = Path.ChangeExtension(lFullName, ".pdf");

			#endregion
			#region Save

			ExcelFile xDoc = new ExcelFile(lFullName);
			xDoc.SaveSheetAsPdf(lReturnFullName, sheet);
			xDoc.Dispose();
			#endregion
			#region Clean

			if (lDeleteTemps)
			{
				File.Delete(lFullName);
			}

			#endregion

			return PdfUtils.ReadPdfFromFile(lReturnFullName, lDeleteTemps);
		}

	}

}
