/*
 * Turns a table written as XML markup into an iTextSharp PdfPTable and adds it to a Document or,
 * for nested tables, to a PdfPCell. Print first substitutes Parametry names in the source, escapes
 * ampersands and parses the XML, then reads the root table's cols, colwidths, width and spacing
 * attributes. Every child of the root becomes a row and every child of a row a cell. A cell holds
 * images from obrazek elements, a nested table rendered into it by a recursive Print, plain text
 * split on ^NL^, or nothing. Cell attributes then set colour, borders, alignment, padding, height
 * and spans before the cell is appended.
 */
using System;
using System.IO;
using System.Drawing;
using System.Xml;

using iTextSharp.text;
using iTextSharp.text.pdf;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.Common.Pdf
{
    public class Tabulka
    {
        private string zdroj;
        private float[] sirky_sloupcu;

        /// <summary>
        /// Stays true unless the five-argument constructor says otherwise; Print copies it and the
        /// split flags onto the table, so the first two constructors leave SplitRows and SplitLate
        /// false.
        /// </summary>
        public bool KeepTogether = true;
        private float Border;
        /// <summary>
        /// Print passes this on only to nested tables; the size of cell text comes from each cell's
        /// fontSize attribute instead.
        /// </summary>
        private float BaseFontSize;

        /// <summary>
        /// Checked before IsHeader when the target is a Document: true gives a spacing after of −5,
        /// while IsHeader alone gives −3.
        /// </summary>
        public bool ZeroSpacing;

        public bool IsHeader;

        public bool SplitRows;
        public bool SplitLate;

        /// <summary>
        /// Optional; when set, each name found in the source is replaced by its value before
        /// parsing.
        /// </summary>
        public Parametry parametry;

        public Tabulka(string ZdrojovyKod, float Border)
        {
            this.zdroj = ZdrojovyKod;
            this.Border = Border;
            this.BaseFontSize = 10;
        }

        public Tabulka(string ZdrojovyKod, float Border, float BaseFontSize)
        {
            this.zdroj = ZdrojovyKod;
            this.Border = Border;
            this.BaseFontSize = BaseFontSize;
        }

        public Tabulka(string ZdrojovyKod, float Border, bool SplitRows, bool SplitLate, bool KeepTogether)
        {
            this.zdroj = ZdrojovyKod;
            this.Border = Border;
            this.BaseFontSize = 10;
            this.SplitRows = SplitRows;
            this.SplitLate = SplitLate;
            this.KeepTogether = KeepTogether;
        }

        /// <summary>
        /// Vytiskne tabulku do dokumentu
        /// </summary>
        public void Print(object Dokument, BaseFont bf)
        {
            // Only an exactly empty source returns early, with nothing added.
            if (zdroj == string.Empty)
                return;

            if (parametry != null)
            {
                // Replacements are written back into zdroj, so a second Print call starts from the
                // substituted text. Because Hashtable order is undefined, names that contain one
                // another can be replaced in either order.
                foreach (string kluc in parametry)
                {
                    zdroj = zdroj.Replace(kluc, parametry[kluc]);
                }
            }

            // Every & is escaped so that raw ampersands in the text parse; an existing &amp;
            // becomes &amp;amp;, which the cell-text loop below reduces again.
            string xml_s = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + zdroj.Replace("&", "&amp;");

            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml fetches no external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(xml_s);

            // Besides this root-name check, malformed XML already throws XmlException from
            // LoadXml.
            if (doc.DocumentElement.Name != "table")
                throw new ApplicationException("Zdrojový kód musí začínat elementem <table>");

            XmlElement el = doc.DocumentElement;

            PdfPTable t;

            try
            {
                // A missing or non-numeric cols attribute is caught and rethrown with the
                // column-count message.
                t = new PdfPTable(Convert.ToInt16(el.Attributes["cols"].Value));
            }
            catch
            {
                throw new ApplicationException("Tabulka musí obsahovat údaje o počtu sloupců");
            }

            try
            {
                // Spaces are removed and the list is split on commas, so "30, 70" gives relative
                // widths 30 and 70. float.Parse uses the current culture, and SetWidths rejects a
                // count that differs from cols; the catch reports both failures.
                string[] jsou_sloupce = el.Attributes["colwidths"].Value.Replace(" ", "").Split(',');
                sirky_sloupcu = new float[jsou_sloupce.Length];
                for (int i = 0; i < jsou_sloupce.Length; i++)
                    sirky_sloupcu[i] = float.Parse(jsou_sloupce[i]);

                t.SetWidths(sirky_sloupcu);
            }
            catch
            {
                throw new ApplicationException("Šířky sloupců musí být zadány pro všechny sloupce a odděleny čárkou");
            }

            // width is the table's percentage of the available width and is required; unlike cols
            // and colwidths, a missing or bad value propagates the raw exception.
            t.WidthPercentage = float.Parse(el.Attributes["width"].Value);

            string spacing_before = string.Empty, spacing_after = string.Empty;

            // A missing attribute throws inside the try and leaves the string empty, which the
            // integer check below then skips.
            try
            {
                spacing_after = el.Attributes["space-after"].Value;
            }
            catch
            {

            }

            try
            {
                spacing_before = el.Attributes["space-before"].Value;
            }
            catch
            {

            }

            // Only whole numbers are applied. When the target is a Document, SpacingAfter is
            // reassigned after the rows, so this value survives only for a table placed into a
            // cell.
            if (FormatHelper.IsValidInteger(spacing_after))
                t.SpacingAfter = (float)Convert.ToInt32(spacing_after);

            if (FormatHelper.IsValidInteger(spacing_before))
                t.SpacingBefore = (float)Convert.ToInt32(spacing_before);

            int i_radek = -1;

            // Each child of the root is treated as a row and each of its children as one cell,
            // added in order; PdfPTable starts a new row after cols cells, counting colspans.
            foreach (XmlNode xr in el.ChildNodes)
            {
                i_radek++;
                int i_bunka = -1;

                foreach (XmlNode xb in xr.ChildNodes)
                {
                    i_bunka++;

                    PdfPCell c;

                    /// obrazek v bunce
                    if (xb.HasChildNodes && xb.ChildNodes[0].Name == "obrazek")
                    {
                        // Only the first child is checked for obrazek; every obrazek child then
                        // adds an image to this same cell, and other children are skipped.
                        c = new PdfPCell();

                        foreach (XmlNode x in xb.ChildNodes)
                        {
                            switch (x.Name.ToLower())
                            {
                                case "obrazek":
                                    string filename = string.Empty;
                                    string url = String.Empty;
                                    /// přebíráme atributy elementu obrázek
                                    try
                                    {
                                        foreach (XmlAttribute atr in x.Attributes)
                                        {
                                            if (atr.Name == "filename")
                                            {
                                                filename = atr.Value;
                                                // The file must exist whenever filename is given,
                                                // even if a url is also present.
                                                if (!System.IO.File.Exists(filename))
                                                    throw new ArgumentException("Obrázek '" + filename + "' neexistuje.");
                                            }
                                            else if (atr.Name == "url")
                                            {
                                                url = atr.Value;
                                            }
                                            else if (atr.Name == "scale")
                                            {
                                                FormatHelper.SafeParse(atr.Value, (float)100);
                                            }
                                            else if (atr.Name == "scalex")
                                            {
                                                FormatHelper.SafeParse(atr.Value, (float)100);
                                            }
                                            else if (atr.Name == "scaley")
                                            {
                                                FormatHelper.SafeParse(atr.Value, (float)100);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        throw;
                                    }

                                    // At least one source is required; url takes precedence over
                                    // filename when both are set.
                                    if ((filename == string.Empty && url == string.Empty))
                                        throw new ArgumentException("Pro obrázek nebyla zadána cesta.");

                                    iTextSharp.text.Image gif = null;
                                    if (url != string.Empty)
                                    {
                                        Uri uri = new Uri(url);
                                        gif = ImageHack.GetInstance(uri);
                                    }
                                    else
                                    {
                                        gif = iTextSharp.text.Image.GetInstance(filename);
                                    }

                                    gif.Border = iTextSharp.text.Rectangle.TOP_BORDER;
                                    gif.Alignment = iTextSharp.text.Image.TEXTWRAP;
                                    // AddElement puts the cell in composite mode, so several
                                    // images stack inside the cell.
                                    c.AddElement(gif);
                                    break;
                            }
                        }
                    }
                    else if (xb.InnerText != string.Empty)
                    {
                        // A first child named table is rendered by a nested Tabulka with border 0
                        // and this BaseFontSize. It gets no parametry and, because its target is a
                        // cell, keeps its own space-after.
                        if (xb.ChildNodes[0].Name == "table") // uzivatelem definovana tabulka ve sloupci
                        {
                            c = new PdfPCell();
                            Tabulka subt = new Tabulka(xb.InnerXml.Trim(), 0, BaseFontSize);
                            subt.Print(c, bf);
                        }
                        else
                        {
                            // Defaults to 9 pt; a fontSize value that is not an integer is ignored
                            // by the empty catch. This name match is case-sensitive, unlike the
                            // attribute switch below.
                            int fontSize = 9;
                            try
                            {
                                foreach (XmlAttribute atr in xb.Attributes)
                                {
                                    if (atr.Name == "fontSize")
                                    {
                                        fontSize = Convert.ToInt32(atr.Value);
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }

                            // InnerXml keeps inline child markup in the string and re-escapes & as
                            // &amp;. Combined with the escaping done before parsing, a source "A
                            // &amp; B" arrives here as "A &amp;amp; B".
                            string text = xb.InnerXml;
                            // Repeated until no "&amp;" remains, so doubly escaped text also
                            // becomes a single "&".
                            while (text.IndexOf("&amp;") >= 0)
                                text = text.Replace("&amp;", "&");

                            // ^NL^ marks line breaks, so "A^NL^B" gives two segments.
                            string[] radky = text.Split(new String[] { "^NL^" }, System.StringSplitOptions.None);
                            // A single segment becomes the cell's phrase directly; with several,
                            // each gets a trailing newline, so "A^NL^B" becomes "A\n" and "B\n" in
                            // one Paragraph.
                            if (radky.Length == 1)
                            {
                                Phrase phraze = PDFDokument.GetPhraseWithBoldText(FormatHelper.FormatNBSPsForPDF(FormatHelper.FormatQuotesToCZ(text), PDFDokument.NotAtLineEnd), bf, fontSize, false, false, false);
                                c = new PdfPCell(phraze);
                            }
                            else
                            {
                                Paragraph frazeObj = new Paragraph();
                                foreach (string val in radky)
                                {
                                    Phrase phraze = PDFDokument.GetPhraseWithBoldText(FormatHelper.FormatNBSPsForPDF(FormatHelper.FormatQuotesToCZ((val + "\n")), PDFDokument.NotAtLineEnd), bf, fontSize, false, false, false);
                                    frazeObj.Add(phraze);
                                }

                                c = new PdfPCell(frazeObj);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the cell has no text at any depth; an empty cell still
                        // fills its column.
                        c = new PdfPCell();
                    }

                    // These defaults are set before the attribute loop so that valign and the
                    // border attributes can override them.
                    c.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
                    c.BorderWidth = 0;

                    // Kolekce pro pravidelně odělovaná čísla o publikovat v PDF s tečkou
                    System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();    // tečka, nebo čárka jako desetinná mísla XML/PDF
                    numberFormat.NumberDecimalSeparator = ".";  // Nastavení oddělovače na tečku.

                    // Names are lowercased before matching, so BORDER-TOP also works. Unrecognised
                    // attributes, including fontSize, are ignored here, and a malformed number
                    // throws out of Print.
                    foreach (XmlAttribute atr in xb.Attributes)
                    {
                        switch (atr.Name.ToLower())
                        {
                            // Only three or four comma-separated components are used (red, green,
                            // blue, then alpha); any other count leaves the background unset.
                            case "bgcolor":
                                string[] bgc = atr.Value.Trim().Split(',');
                                if (bgc.Length == 3)
                                {
                                    c.BackgroundColor = new BaseColor(Convert.ToInt16(bgc[0]), Convert.ToInt16(bgc[1]), Convert.ToInt16(bgc[2]));
                                }
                                else if (bgc.Length == 4)
                                {
                                    c.BackgroundColor = new BaseColor(Convert.ToInt16(bgc[0]), Convert.ToInt16(bgc[1]), Convert.ToInt16(bgc[2]), Convert.ToInt16(bgc[3]));
                                }
                                break;

                            case "leading":
                                // Unlike the border widths, leading is parsed with the current
                                // culture.
                                c.SetLeading(float.Parse(atr.Value), PDFDokument.BaseLeadingMultiplier);
                                break;
                            case "align":
                                c.HorizontalAlignment = PDFDokument.TypZarovnaniTabulka(atr.Value);
                                break;
                            case "valign":
                                c.VerticalAlignment = PDFDokument.TypVertikalnihoZarovnani(atr.Value);
                                break;
                            case "border-top":
                                // A side border is always black, and its width is a decimal
                                // written with a dot, e.g. "0.5".
                                c.BorderColorTop = BaseColor.Black;
                                c.BorderWidthTop = Convert.ToSingle(atr.Value, numberFormat);
                                break;
                            case "border-bottom":
                                c.BorderColorBottom = BaseColor.Black;
                                c.BorderWidthBottom = Convert.ToSingle(atr.Value, numberFormat);

                                break;
                            case "border-left":
                                c.BorderColorLeft = BaseColor.Black;
                                c.BorderWidthLeft = Convert.ToSingle(atr.Value, numberFormat);

                                break;
                            case "border-right":
                                c.BorderColorRight = BaseColor.Black;
                                c.BorderWidthRight = Convert.ToSingle(atr.Value, numberFormat);

                                break;
                            case "border":
                                c.BorderColor = BaseColor.Black;
                                // The combined "border" value is parsed with a dot separator, like
                                // the side borders.
                                c.BorderWidthBottom = c.BorderWidthTop = c.BorderWidthLeft = c.BorderWidthRight = Convert.ToSingle(atr.Value, numberFormat);
                                break;
                            case "height":
                                // Only whole numbers are accepted. 2 pt is added to the bottom
                                // padding, so a padding-bottom attribute placed after height
                                // replaces that addition.
                                c.FixedHeight = Convert.ToInt16(atr.Value);
                                c.PaddingBottom = c.PaddingBottom + 2;
                                break;
                            case "colspan":
                                // The cell covers that many columns of the current row.
                                c.Colspan = Convert.ToInt16(atr.Value);
                                i_bunka += Convert.ToInt16(atr.Value) - 1;
                                break;

                            case "padding-left":
                                c.PaddingLeft = Convert.ToInt16(atr.Value);
                                break;
                            case "padding-right":
                                c.PaddingRight = Convert.ToInt16(atr.Value);
                                break;
                            case "padding-top":
                                c.PaddingTop = Convert.ToInt16(atr.Value);
                                break;
                            case "padding-bottom":
                                c.PaddingBottom = Convert.ToInt16(atr.Value);
                                break;
                            case "padding":
                                c.Padding = Convert.ToInt16(atr.Value);
                                break;
                        }
                    }

                    t.AddCell(c);
                }
            }


            // These copies overwrite the table's own splitting and keep-together settings.
            t.SplitRows = this.SplitRows;
            t.SplitLate = this.SplitLate;
            t.KeepTogether = this.KeepTogether;

            // Spacing after is chosen only for a Document target: −5 for ZeroSpacing, otherwise −3
            // for IsHeader, otherwise twice BaseSpaceAfter.
            if (Dokument is Document)
            {
                if (ZeroSpacing)
                {
                    t.SpacingAfter = -5;
                }
                else if (IsHeader)
                {
                    t.SpacingAfter = -3;
                }
                else
                {
                    t.SpacingAfter = 2 * PDFDokument.BaseSpaceAfter;
                }
            }

            // A target that is neither a Document nor a PdfPCell receives nothing, and no error is
            // raised.
            if (Dokument is Document)
            {
                ((Document)Dokument).Add(t);
            }
            else if (Dokument is PdfPCell)
            {

                ((PdfPCell)Dokument).AddElement(t);
            }
        }


    }
}
