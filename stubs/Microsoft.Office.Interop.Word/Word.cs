// Stand-in for Microsoft Word and its COM interop types as WordFile (part 014) calls them: the application is a managed
// object (no COM server is asked for it), a document is its file, and saving it as PDF hands it on to LibreOffice
// (headless; the appSetting "OfficeConverter" names its program, "soffice" by default), as ExcelFile does for workbooks.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel { wdAlertsNone = 0, wdAlertsMessageBox = -2, wdAlertsAll = -1 }

    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatPDF = 17 }

    [ComImport, Guid("5B0D3C2E-9A41-4C7D-8E2F-1D6A0B7C4E11"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        WdAlertLevel DisplayAlerts { get; set; }
        Documents Documents { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application, Documents
    {
        public WdAlertLevel DisplayAlerts { get; set; }

        public Documents Documents { get { return this; } }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new DocumentClass(Path.GetFullPath((string)FileName));
        }

        // Each conversion runs its own LibreOffice process, so there is no application left to end.
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    [ComImport, Guid("A31C6B7D-0E94-4F2B-8C5A-6D17E9F2B348")]
    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    [ComImport, Guid("C84F2E19-6B3D-4A70-9E15-3F8D2A6C7B59")]
    public interface Document
    {
        void Activate();
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>
    /// An open document: its file. Nothing edits it here, so the file always holds the document as it is.
    /// </summary>
    public class DocumentClass : Document
    {
        private string mPath;

        public DocumentClass(string path)
        {
            mPath = path;
        }

        public void Activate()
        {
        }

        public void Save()
        {
        }

        /// <summary>
        /// As PDF the document is converted and stays on its file; in its own format it is copied and refers to the copy.
        /// </summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            string target = Path.GetFullPath((string)FileName);
            if (FileFormat is WdSaveFormat && (WdSaveFormat)FileFormat == WdSaveFormat.wdFormatPDF)
            {
                ConvertToPdf(mPath, target);
                return;
            }
            File.Copy(mPath, target, true);
            mPath = target;
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        private static void ConvertToPdf(string source, string target)
        {
            string outDir = Path.Combine(Path.GetTempPath(), "doc2pdf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(ConfigurationManager.AppSettings["OfficeConverter"] ?? "soffice",
                    string.Format("--headless --convert-to pdf --outdir \"{0}\" \"{1}\"", outDir, source));
                psi.UseShellExecute = false;
                using (Process p = Process.Start(psi))
                    p.WaitForExit();
                string pdf = Path.Combine(outDir, Path.GetFileNameWithoutExtension(source) + ".pdf");
                if (!File.Exists(pdf))
                    throw new COMException(string.Format("Converting '{0}' to PDF failed.", source));
                File.Copy(pdf, target, true);
            }
            finally
            {
                Directory.Delete(outDir, true);
            }
        }
    }
}
