/*
 * Converts an xlsx workbook to PDF by running an external office converter process, taken from the
 * OfficeConverter appSetting or soffice. SaveAsPdf converts the whole file. SaveSheetAsPdf first
 * writes a copy next to the target, removes every other sheet with the Open XML SDK, converts that
 * copy, then deletes it. Each conversion writes into its own temporary folder, and the PDF is
 * copied from there to the target.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace NORSATIX.Isor.Common.ExcelUtility
{
    /// <summary>
    /// An xlsx workbook converted to PDF by the office suite on the server (LibreOffice, headless;
    /// the appSetting "OfficeConverter" names its program, "soffice" by default).
    /// </summary>
    public class ExcelFile : IDisposable
    {
        private string mSourceFileName;

        public ExcelFile(string SourceFileName)
        {
            // The file's existence is checked only here; a file removed later fails only at
            // conversion.
            if (!File.Exists(SourceFileName))
                throw new FileNotFoundException(string.Format("File '{0}' not exist.", SourceFileName));
            mSourceFileName = SourceFileName;
        }

        public void SaveAsPdf(string fileName)
        {
            Convert(mSourceFileName, fileName);
        }

        /// <summary>
        /// Only the sheet with the given 1-based number goes into the PDF.
        /// </summary>
        public void SaveSheetAsPdf(string fileName, int sheet)
        {
            // Example: the target C:\out\report.pdf gives the copy C:\out\report_sheet.xlsx. An
            // existing file of that name is overwritten.
            string lCopy = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_sheet.xlsx");
            File.Copy(mSourceFileName, lCopy, true);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(lCopy, true))
            {
                WorkbookPart wb = doc.WorkbookPart;
                // The array is read before any removal, so the indices stay stable while sheets
                // are deleted.
                Sheet[] sheets = wb.Workbook.Sheets.Elements<Sheet>().ToArray();
                if (sheet < 1 || sheet > sheets.Length)
                    throw new ArgumentOutOfRangeException("sheet");
                for (int i = 0; i < sheets.Length; i++)
                {
                    if (i == sheet - 1) continue;
                    // The worksheet part is deleted and its Sheet entry removed, so the workbook
                    // does not keep a reference to a missing part. With sheet 2 of 3, indices 0
                    // and 2 are removed.
                    wb.DeletePart(wb.GetPartById(sheets[i].Id));
                    sheets[i].Remove();
                }
                // Saved inside the using block, so the converter reads the trimmed workbook.
                wb.Workbook.Save();
            }
            try { Convert(lCopy, fileName); }
            finally { File.Delete(lCopy); }
        }

        private static void Convert(string source, string target)
        {
            // A GUID-named folder per call keeps concurrent conversions of files with the same
            // name apart.
            string lOutDir = Path.Combine(Path.GetTempPath(), "xls2pdf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(lOutDir);
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(
                    System.Configuration.ConfigurationManager.AppSettings["OfficeConverter"] ?? "soffice",
                    string.Format("--headless --convert-to pdf --outdir \"{0}\" \"{1}\"", lOutDir, Path.GetFullPath(source)));
                psi.UseShellExecute = false;
                using (Process p = Process.Start(psi))
                    p.WaitForExit();
                // The converter names its output after the source name: report_sheet.xlsx gives
                // report_sheet.pdf. The converter's exit code is not checked; only this file's
                // presence decides success.
                string lPdf = Path.Combine(lOutDir, Path.GetFileNameWithoutExtension(source) + ".pdf");
                if (!File.Exists(lPdf))
                    throw new IOException(string.Format("Converting '{0}' to PDF failed.", source));
                File.Copy(lPdf, target, true);
            }
            finally
            {
                // The temporary folder and everything in it are deleted, whether the conversion
                // succeeded or not.
                Directory.Delete(lOutDir, true);
            }
        }

        public void Dispose()
        {
            // This only drops the stored path; no file is closed or deleted.
            mSourceFileName = null;
        }
    }
}
