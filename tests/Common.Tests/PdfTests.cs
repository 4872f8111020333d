using System;
using System.IO;
using System.Text;
using iTextSharp.text.pdf;
using NORSATIX.Isor.Common.Pdf;
using Xunit;

namespace Common.Tests
{
    public class PdfTests
    {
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
            doc.PridejTabulku(new Tabulka("<table width=\"100\"><tr><td>x</td></tr></table>", 1));
            ApplicationException ex = Assert.Throws<ApplicationException>(() => doc.Print("D", "", "", ""));
            Assert.Contains("počtu sloupců", ex.Message);
        }
    }
}
