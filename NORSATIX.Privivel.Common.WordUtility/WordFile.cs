/*
 * Drives a separate Word process through COM automation to open, save and convert an existing
 * document. Initialize starts a Word application with alerts suppressed, opens the file for
 * editing and marks the instance initialized. Save, SaveAs and SaveAsPdf all require that state
 * through CheckInitialize. Dispose closes the document, quits Word, releases the COM wrappers and
 * resets the state, and Initialize also calls Dispose to drop a previously opened file before
 * opening another. The protected COM properties are state that subclasses can work with between
 * those calls.
 */
using System;
using System.Runtime.InteropServices;
using Word = Microsoft.Office.Interop.Word;
using System.IO;
using System.Reflection;

namespace NORSATIX.Privivel.Common.WordUtility
{
    public class WordFile : IDisposable
    {
        /// <summary>
        /// Init class.
        /// </summary>
        public WordFile()
        {
            SetStartValues();
        }

        /// <summary>
        /// Init class and openning word file.
        /// </summary>
        /// <param name="SourceFileName">Word file name.</param>
        public WordFile(string SourceFileName)
        {
            SetStartValues();
            this.Initialize(SourceFileName);
        }

        /// <summary>
        /// Flag is initialized.
        /// </summary>
        public bool IsInit { get; protected set; }
        /// <summary>
        /// Word application.
        /// </summary>
        protected Word.Application WordApplicationObject { get; set; }
        /// <summary>
        /// Documents in Word application.
        /// </summary>
        protected Word.Documents WordDocuments { get; set; }
        /// <summary>
        /// Document in Word application.
        /// </summary>
        protected Word.Document WordDocument { get; set; }

        /// <summary>
        /// Initilalize start values.
        /// </summary>
        private void SetStartValues()
        {
            // Leaves the instance uninitialized with no Word objects, so CheckInitialize rejects
            // any save until Initialize succeeds.
            this.IsInit = false;
            this.WordApplicationObject = null;
            this.WordDocument = null;
        }

        /// <summary>
        /// Close(true) saves changes before closing, so disposing always writes the document back.
        /// COM errors are swallowed so Quit is still attempted. Only COM wrappers are released.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (this.WordDocument != null)
                {
                    this.WordDocument.Close(true, Missing.Value, Missing.Value);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.WordDocument))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.WordDocument);
                }
                this.WordDocument = null;
                if (this.WordDocument != null)
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.WordDocument);
            }
            catch (System.Runtime.InteropServices.COMException) { }
            WordDocument = null;
            try
            {
                if (this.WordApplicationObject != null)
                {
                    this.WordApplicationObject.Quit(Missing.Value, Missing.Value, Missing.Value);
                    if (System.Runtime.InteropServices.Marshal.IsComObject(this.WordApplicationObject))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.WordApplicationObject);
                }
            }
            catch (System.Runtime.InteropServices.COMException) { }
            this.WordApplicationObject = null;
            this.IsInit = false;
            // Forces a collection and waits for finalizers, so COM wrappers that were not released
            // explicitly above are finalized and drop their references to the Word process.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public virtual void Initialize(string SourceFileName)
        {
            // Re-initializing an instance first closes the earlier document, saving it, and quits
            // its Word process before a new one is started.
            if (this.IsInit)
            {
                this.Dispose();
            }

            // A missing file is reported before any Word process is started.
            if (File.Exists(SourceFileName))
            {
                try
                {
                    //Create an instance of Word.exe
                    this.WordApplicationObject = new Word.Application();
                    // Turns off Word's alert dialogs, since they would otherwise wait for a user
                    // in an unattended process.
                    this.WordApplicationObject.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
                    this.WordDocuments = this.WordApplicationObject.Documents;
                    object missing = System.Reflection.Missing.Value;
                    object fileName = SourceFileName;
                    object readOnly = false;
                    // Every optional parameter is passed as Missing so that Word uses its
                    // defaults; only the file name and ReadOnly = false are set, which opens the
                    // document for editing.
                    this.WordDocument = this.WordDocuments.Open(
                        ref fileName, ref missing, ref readOnly, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                        ref missing, ref missing, ref missing, ref missing, ref missing);

                    this.WordDocument.Activate();
                }
                catch
                {
                    // Any failure while starting Word or opening the file tears down whatever was
                    // already created, then rethrows the original exception; IsInit stays false.
                    this.Dispose();
                    throw;
                }
                this.IsInit = true;
            }
            else
            {
                throw new FileNotFoundException(string.Format("File '{0}' not exist.", SourceFileName));
            }
        }

        /// <summary>
        /// Saves to the document's current path and format; the Word instance and the document stay
        /// open afterwards.
        /// </summary>
        public void Save()
        {
            this.CheckInitialize();

            // Disable Save arlet.
            this.WordApplicationObject.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
            // Save Document
            this.WordDocument.Save();
        }

        /// <summary>
        /// Saves under the new path with Word's default options, since only the file name is
        /// passed.
        /// </summary>
        public void SaveAs(string fileName)
        {
            this.CheckInitialize();

            // Disable Save arlet.
            this.WordApplicationObject.DisplayAlerts = Word.WdAlertLevel.wdAlertsNone;
            // Save Document
            object missing = Missing.Value;
            object targetFileName = fileName;
            this.WordDocument.SaveAs(ref targetFileName, ref missing, ref missing, ref missing, ref missing,
            ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
            ref missing, ref missing, ref missing, ref missing, ref missing);
        }

        protected virtual void CheckInitialize()
        {
            // All three conditions must hold: a null application or a null document counts as
            // uninitialized even when the flag is set.
            if (!this.IsInit || this.WordApplicationObject == null || this.WordDocument == null)
            {
                throw new Exception("Word file object is not initialized!");
            }
        }

        /// <summary>
        /// Writes a PDF through Word's own export by passing wdFormatPDF as the file format; the
        /// remaining options keep their defaults.
        /// </summary>
        public void SaveAsPdf(string fileName)
        {
            this.CheckInitialize();
            this.WordDocument.SaveAs(fileName, Word.WdSaveFormat.wdFormatPDF, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

        }
    }
}
