// Stand-in for Word's COM interop types as WordFile calls them; creating the Application asks COM for Word, which fails where Word is not installed.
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

    [ComImport, Guid("7E2A9F14-3C58-4B0E-A6D1-92F4C8B3E027"), ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass
    {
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
}
