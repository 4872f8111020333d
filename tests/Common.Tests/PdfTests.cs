/*
 * Tests the PDF helpers end to end. PDFDokument must write an article, paragraphs and a table into
 * a stream, and must refuse a table with no column count when printing. PdfUtils.PrintFileToPdf
 * must turn generated DOCX and XLSX files into PDFs holding their text, and pass a PDF through
 * unchanged. PageText reads page content literally, while PdfText decodes hex glyph strings
 * through each font's ToUnicode map.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using iTextSharp.text.pdf;
using NORSATIX.Isor.Common.Pdf;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace Common.Tests
{
    public class PdfTests
    {
        /// <summary>
        /// Joins each page's content stream (PdfReader counts pages from 1), read as code page
        /// 1250, so text written literally on a page is found by substring search.
        /// </summary>
        private static string PageText(byte[] pdf)
        {
            PdfReader reader = new PdfReader(pdf);
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= reader.NumberOfPages; i++)
                sb.Append(Encoding.GetEncoding(1250).GetString(reader.GetPageContent(i)));
            return sb.ToString();
        }

        [Fact]
        public void DocumentWithHeadingParagraphsAndTableIsWritten()
        {
            MemoryStream ms = new MemoryStream();
            PDFDokument doc = new PDFDokument(ms);
            doc.PridejClanek(new Clanek("Zajisteni", 1, true));
            doc.PridejOdstavec(new Odstavec("Prvni odstavec", CislovaniOdstavce.Zadne, 0, 1, 0, 11, false, false, false));
            // Passes DBNull.Value where the paragraph above passes 11, so Print handles both a set
            // value and a database null in that argument.
            doc.PridejOdstavec(new Odstavec("Druhy odstavec", CislovaniOdstavce.Cislo, 1, 1, 0, DBNull.Value, true, false, false));
            doc.PridejTabulku(new Tabulka("<table cols=\"2\" colwidths=\"1,2\" width=\"100\"><tr><td>Klient</td><td>Hodnota 100</td></tr></table>", 1));
            doc.Print("Dokument", "REG1", "Karta", "Klient s.r.o.");

            byte[] bytes = ms.ToArray();
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(bytes, 0, 4));
            string text = PageText(bytes);
            Assert.Contains("Zajisteni", text);
            Assert.Contains("Prvni odstavec", text);
            Assert.Contains("Druhy odstavec", text);
            Assert.Contains("Hodnota 100", text);
        }

        [Fact]
        public void TableWithoutColumnCountIsRefused()
        {
            PDFDokument doc = new PDFDokument(new MemoryStream());
            // Adding the table must succeed, because the missing cols attribute is only rejected
            // inside Print. That is why only Print is in the lambda.
            doc.PridejTabulku(new Tabulka("<table width=\"100\"><tr><td>x</td></tr></table>", 1));
            ApplicationException ex = Assert.Throws<ApplicationException>(() => doc.Print("D", "", "", ""));
            Assert.Contains("počtu sloupců", ex.Message);
        }

        // LibreOffice writes glyph codes; each font's ToUnicode map gives the characters back.
        private static string PdfText(byte[] pdf)
        {
            PdfReader reader = new PdfReader(pdf);
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                PdfDictionary fonts = reader.GetPageN(i).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Font);
                Dictionary<string, string> map = new Dictionary<string, string>();
                // Matches, in content order, either a font selection such as "/F1 11 Tf" (name in
                // group 1) or a hex string such as "<0102>" (group 2).
                foreach (Match m in Regex.Matches(Encoding.ASCII.GetString(reader.GetPageContent(i)), @"/(\S+) [\d.]+ Tf|<([0-9A-F]+)>"))
                {
                    if (m.Groups[1].Success)
                    {
                        // Each font selection rebuilds the map from that font's ToUnicode stream.
                        // Later hex strings are decoded with the most recently selected font, and
                        // "<01> <0053>" maps code 01 to S.
                        PrStream cmap = (PrStream)PdfReader.GetPdfObject(fonts.GetAsDict(new PdfName(m.Groups[1].Value)).Get(PdfName.Tounicode));
                        map.Clear();
                        foreach (Match c in Regex.Matches(Encoding.ASCII.GetString(PdfReader.GetStreamBytes(cmap)), @"<([0-9A-F]{2})> *<([0-9A-F]{4})>"))
                            map[c.Groups[1].Value] = ((char)Convert.ToInt32(c.Groups[2].Value, 16)).ToString();
                    }
                    else
                        for (int j = 0; j < m.Groups[2].Value.Length; j += 2)
                            sb.Append(map[m.Groups[2].Value.Substring(j, 2)]);
                }
            }
            return sb.ToString();
        }

        [Fact]
        public void DocxAndXlsxComeBackAsPdfWithTheirText()
        {
            // the web root holds the temp folder the conversion writes into (web/temp)
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp"));
            MemoryStream docx = new MemoryStream();
            // The package is saved into the stream when the using block disposes it, so ToArray is
            // called only after the block.
            using (WordprocessingDocument d = WordprocessingDocument.Create(docx, WordprocessingDocumentType.Document))
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("Smlouva")))));
            MemoryStream xlsx = new MemoryStream();
            using (SpreadsheetDocument x = SpreadsheetDocument.Create(xlsx, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = x.AddWorkbookPart();
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new S.Cell { CellValue = new S.CellValue("Pohledavka"), DataType = S.CellValues.String })));
                wb.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "List1" }));
            }

            Assert.Contains("Smlouva", PdfText(PdfUtils.PrintFileToPdf(docx.ToArray(), "docx")));
            // "XLSX" here against "docx" above means the extension is expected to match regardless
            // of case.
            Assert.Contains("Pohledavka", PdfText(PdfUtils.PrintFileToPdf(xlsx.ToArray(), "XLSX")));
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4");
            // A PDF must come back as the same array instance, neither converted nor copied.
            Assert.Same(pdf, PdfUtils.PrintFileToPdf(pdf, "pdf"));
        }
    }
}
