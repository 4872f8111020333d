/*
 * Draws page furniture for a PDF through iTextSharp page events: an optional first-page logo or a
 * repeated header table at page start, and one of three footer styles at page end, chosen by the
 * printFooter code. OnOpenDocument prepares the fonts, the direct content and, for code "Y", a 50
 * × 50 template. OnEndPage places that template after the page text on every page, and
 * OnCloseDocument finally writes the total page count into it, so every page shows the same total.
 * Fields that OnOpenDocument failed to set are created on demand in OnEndPage.
 */
using System;
using iTextSharp.text;

using iTextSharp.text.pdf;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.Common.Pdf
{
    class MyPageEvents : PdfPageEventHelper
    {
        PdfContentByte cb;
        PdfTemplate template;
        BaseFont bf;
        BaseFont bfbarcode;
        BaseFont base_arial;
        String docNr;
        String docName;
        String client;
        String logoFilename;
        String m_rotation;
        String m_PrintLogo;
        String m_PrintFooter;

        /// <summary>
        /// Set to true to suppress the header table that printLogo code "S" adds on pages after the
        /// first.
        /// </summary>
        public bool DoNotUseHeader = false;

        public MyPageEvents(String DocumentNumber, String DocumentName, String Client, String LogoFilename, String rotation, String printLogo, String printFooter)
        {
            this.docNr = DocumentNumber;
            this.logoFilename = LogoFilename;
            this.m_rotation = rotation;
            this.docName = DocumentName;
            this.client = Client;
            this.m_PrintLogo = printLogo;
            this.m_PrintFooter = printFooter;
        }

        /// <summary>
        /// The fonts are created in sequence, so a failure leaves that field and every later field
        /// in this block null; the empty catches let the document continue regardless.
        /// </summary>
        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            try
            {
                bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, BaseFont.NOT_EMBEDDED);

                // The barcode font is loaded from the path Util.GetFontPath gives (a setting); if it is missing, the IOException is swallowed and the page-1 footer
                // retries the load.
                bfbarcode = BaseFont.CreateFont(Util.GetFontPath("barcode.ttf"), BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

                // Helvetica in CP1250 encoding draws all header and footer text, including the
                // accented characters in the literals below.
                base_arial = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, BaseFont.NOT_EMBEDDED);
                cb = writer.DirectContent;
                // Only code "Y" gets its template here; codes "S" and "E" create it lazily at the
                // first OnEndPage.
                if (m_PrintFooter == "Y")
                {
                    template = cb.CreateTemplate(50, 50);
                }
            }
            catch (DocumentException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }

        public override void OnStartPage(PdfWriter writer, Document document)
        {
            // Code "Y" puts the logo on page 1 only, and an empty file name skips it.
            if (m_PrintLogo == "Y" && writer.PageNumber == 1 && logoFilename != String.Empty)
            {
                iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(this.logoFilename);
                // The int 50 is divided by the float height, giving the percent that makes the
                // logo 50 pt tall; a 100 pt high image gives 50 %.
                float percentage = (float)((25 * 2) / gif.Height * 100);

                gif.ScalePercent(percentage);
                // Places the scaled image 50 pt from the right edge and 25 pt from the top: for a
                // 595 × 842 page and a 200 × 100 logo at 50 %, x = 595 − 100 − 50 = 445 and y =
                // 842 − 50 − 25 = 767.
                gif.SetAbsolutePosition(document.PageSize.Width - (gif.Width) * ((float)percentage) / 100 - (float)50,
                                        document.PageSize.Height - (gif.Height) * ((float)percentage) / 100 - (float)25);
                document.Add(gif);
            }

            // Code "S" instead repeats a header from page 2 onwards: client is passed to Tabulka
            // as table markup and printed with IsHeader, so its spacing after is −3.
            if (m_PrintLogo == "S" && writer.PageNumber != 1 && !DoNotUseHeader)
            {
                Tabulka t = new Tabulka(client, 0);
                t.IsHeader = true;
                t.Print(document, base_arial);
            }
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // Recovers the direct content if OnOpenDocument did not reach that assignment or never
            // ran.
            if (cb == null)
            {
                cb = writer.DirectContent;
            }

            if (m_PrintFooter == "Y")
            {
                if (template == null)
                {
                    template = cb.CreateTemplate(50, 50);
                }
                int pageN = writer.PageNumber;
                // The count text ends with a space, and the template drawn at LeftMargin plus the
                // text's measured width holds the total that is filled in at close.
                string text = "Strana " + pageN + " z ";
                if (this.base_arial == null)
                {
                    this.base_arial = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, BaseFont.NOT_EMBEDDED);
                }
                float len = this.base_arial.GetWidthPoint(text, 8);

                cb.BeginText();
                cb.SetFontAndSize(this.base_arial, 8);
                cb.SetTextMatrix(document.LeftMargin, 20);
                cb.ShowText(text);
                cb.EndText();

                // The same template object is referenced on every page, so drawing into it later
                // in OnCloseDocument changes all pages at once.
                cb.AddTemplate(this.template, document.LeftMargin + len, 20);

                // Page 1 shows docNr between asterisks in the 14 pt barcode font; later pages show
                // docName and docNr as plain 8 pt text. Both are right-aligned by subtracting
                // their width, so they end at x 805 in landscape and 558 otherwise, 30 pt above
                // the bottom.
                if (pageN == 1)
                {
                    if (this.bfbarcode == null)
                    {
                        this.bfbarcode = BaseFont.CreateFont(Util.GetFontPath("barcode.ttf"), BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                    }
                    len = this.bfbarcode.GetWidthPoint("*" + this.docNr + "*", 14);
                    cb.BeginText();
                    cb.SetFontAndSize(this.bfbarcode, 14);
                    if (m_rotation == "LANDSCAPE")
                    {
                        cb.SetTextMatrix(805 - len, 30);
                    }
                    else
                    {
                        cb.SetTextMatrix(558 - len, 30);
                    }

                    cb.ShowText("*" + this.docNr + "*");
                    cb.EndText();
                }
                else
                {
                    len = this.base_arial.GetWidthPoint(this.docName + " " + this.docNr, 8);
                    cb.BeginText();
                    cb.SetFontAndSize(this.base_arial, 8);
                    if (m_rotation == "LANDSCAPE")
                    {
                        cb.SetTextMatrix(805 - len, 30);
                    }
                    else
                    {
                        cb.SetTextMatrix(558 - len, 30);
                    }
                    cb.ShowText(this.docName + " " + this.docNr);
                    cb.EndText();
                }

            }


            if (m_PrintFooter == "S")
            {
                if (template == null)
                {
                    template = cb.CreateTemplate(50, 50);
                }

                int pageN = writer.PageNumber;
                // Code "S" puts docNr and the page number into one line, followed by the template
                // for the total.
                string text = "Příloha č. 1 k faktoringové smlouvě č. " + this.docNr + ", strana " + pageN + " z ";
                if (this.base_arial == null)
                {
                    this.base_arial = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, BaseFont.NOT_EMBEDDED);
                }
                float len = this.base_arial.GetWidthPoint(text, 8);

                cb.BeginText();
                cb.SetFontAndSize(this.base_arial, 8);
                // The start is the page centre minus the character count, not minus half the
                // measured width; on a 595 pt wide page, a 60-character text starts at 297.5 − 60
                // = 237.5.
                cb.SetTextMatrix(document.PageSize.Width / 2 - text.Length, 20);
                cb.ShowText(text);
                cb.EndText();

                // The template follows the text at that start plus its measured width.
                cb.AddTemplate(this.template, ((document.PageSize.Width / 2) - text.Length + len), 20);
            }

            // Code "E" shows only docName; its template is placed, but OnCloseDocument fills it
            // only for "Y" and "S", so it stays empty.
            if (m_PrintFooter == "E")
            {
                if (template == null)
                {
                    template = cb.CreateTemplate(50, 50);
                }

                if (this.base_arial == null)
                {
                    this.base_arial = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, BaseFont.NOT_EMBEDDED);
                }
                float len = this.base_arial.GetWidthPoint(this.docName, 8);

                cb.BeginText();
                cb.SetFontAndSize(this.base_arial, 8);
                cb.SetTextMatrix(document.PageSize.Width / 2 - this.docName.Length, 20);
                cb.ShowText(this.docName);
                cb.EndText();

                cb.AddTemplate(this.template, ((document.PageSize.Width / 2) - this.docName.Length + len), 20);
            }
        }

        /// <summary>
        /// Runs after the last page has ended, when writer.PageNumber is one past the final page;
        /// subtracting 1 gives the total, e.g. 4 − 1 = 3 for a 3-page document.
        /// </summary>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            if (m_PrintFooter == "Y" || m_PrintFooter == "S")
            {
                if (template == null)
                {
                    template = cb.CreateTemplate(50, 50);
                }
                template.BeginText();
                // base_arial is needed here; OnEndPage creates it for codes "Y" and "S", so it is
                // set once any page has ended.
                template.SetFontAndSize(this.base_arial, 8);
                template.ShowText((writer.PageNumber - 1).ToString());
                template.EndText();
            }
        }
    }
}
