/*
 * Builds a one-paragraph Word document in a memory stream and writes a small PNG to a temporary
 * file. It then checks that DocxFile.AddBarcodeImgToDocument adds an element named imageFileName,
 * and that the element is still there after Save and after the same stream is reopened.
 */
using System.Drawing;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
using NORSATIX.Privivel.Common.WordUtility;
using Xunit;

namespace Common.Tests
{
    public class WordUtilityTests
    {
        [Fact]
        public void DocxGetsTheBarcodePictureOnce()
        {
            MemoryStream ms = new MemoryStream();
            using (WordprocessingDocument d = WordprocessingDocument.Create(ms, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.Run(new W.Text("Smlouva"))),
                    new W.SectionProperties(new W.PageSize { Width = 11906, Height = 16838 })));
            }
            string png = Path.GetTempFileName() + ".png";
            using (Bitmap b = new Bitmap(75, 10)) b.Save(png);

            DocxFile docx = new DocxFile(ms);
            Assert.False(docx.ExistElementInDocByName("imageFileName"));
            docx.AddBarcodeImgToDocument(png);
            docx.Save();

            // Save writes back into ms, so the stream is rewound before a second DocxFile reads
            // the saved package from it.
            ms.Position = 0;
            DocxFile reopened = new DocxFile(ms);
            Assert.True(reopened.ExistElementInDocByName("imageFileName"));
            File.Delete(png);
        }
    }
}
