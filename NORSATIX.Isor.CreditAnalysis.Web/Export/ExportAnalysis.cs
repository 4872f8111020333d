/*
 * Builds a Word document for a credit analysis folder. It loads the folder through two database
 * connections and picks an HTML generator by the folder's process type. It then converts that HTML
 * into a DOCX package held in memory and returns the package bytes. GenerateDOCX takes only HTML,
 * so derived classes can call it on its own.
 */
using cz.belletix.ISRCorporateBase;
using cz.belletix.isor;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using NotesFor.HtmlToOpenXml;
using System.Linq;
using System.Web;
using System.Xml.Xsl;
using System.IO;
using NORSATIX.Isor.CreditAnalysis.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    public class ExportAnalysis
    {
        public static byte[] Export(long IdFolder, string prm)
        {
            cz.belletix.db.DBLib dbSpis = Frame.Db.GetConnectionDB();
            cz.belletix.db.DBLib dbWorkflow = Frame.Db.GetConnectionWF();

            isrRcbAnalysisFolder folder = new isrRcbAnalysisFolder(dbSpis, dbWorkflow, IdFolder);
            string html = string.Empty;
            // Only the exact value "SIMPLE" uses the simple generator; any other value, including
            // null, goes to the standard generator, which also receives prm.
            if (folder.AnalysisProcess == "SIMPLE")
            {
                var export = new ExportSimple();
                html = export.GenerateHtml(dbSpis, folder);
            }
            else
            {
                var export = new ExportStandard();
                html = export.GenerateHtml(dbSpis, folder, prm);
            }

            return GenerateDOCX(html);
        }

        protected static byte[] GenerateDOCX(string html)
        {
            using (var stream = new MemoryStream())
            {
                using (var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
                {
                    MainDocumentPart mainPart = document.MainDocumentPart;

                    // Create the document structure.
                    if (mainPart == null)
                    {
                        // A package just created by Create has no main part, so one is added with
                        // an empty body for the converter to fill.
                        mainPart = document.AddMainDocumentPart();
                        new Document(new Body()).Save(mainPart);
                    }

                    HtmlConverter converter = new HtmlConverter(mainPart);
                    Body body = mainPart.Document.Body;

                    // Parse turns the HTML into OpenXml elements, which are appended one by one so
                    // the body keeps the HTML's order.
                    var paragraphs = converter.Parse(html);
                    for (int i = 0; i < paragraphs.Count; i++)
                    {
                        body.Append(paragraphs[i]);
                    }

                    mainPart.Document.Save();
                }

                // The bytes are read only after the document's using block has ended, because
                // disposing the document writes the package into the stream. Reading inside the
                // block would give an incomplete file.
                return stream.ToArray();
            }
        }
    }
}
