/*
 * Builds a PDF with iTextSharp from an ordered queue of content objects, and offers static helpers
 * that map text codes to numbering styles and alignments and turn lightly tagged text into a
 * styled Phrase. A caller constructs the object, sets properties such as StavDokumentu,
 * PridatVodoznak or LogoPath, appends items with the Pridej methods in reading order, then calls
 * Print once. Print opens the writer, attaches page events, can place a watermark, and walks the
 * queue. It builds multi-level paragraph labels from five per-level counters kept in fields, and
 * nests list items into a stack of Lists by indent before adding them to the document.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;
using Image = iTextSharp.text.Image;
using ListItem = iTextSharp.text.ListItem;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common;

namespace NORSATIX.Isor.Common.Pdf 
{
    /// <summary>
    /// Holds one iTextSharp Document together with its pending content queue and the numbering
    /// state that Print updates while it walks that queue.
    /// </summary>
    public class PDFDokument 
    {
        /// <summary>
        /// When non-null, Print writes into this stream and leaves it open; when null, Print
        /// creates the file named by jmenoSouboru instead.
        /// </summary>
        private System.IO.Stream stream;
        private Document doc;
        /// <summary>
        /// Pending content items in insertion order; Print reads them front to back, so the order
        /// of the Pridej calls is the order of the output.
        /// </summary>
        private System.Collections.ArrayList pdf;
        private string jmenoSouboru;
        /// <summary>
        /// Running paragraph counters for numbering levels 0 to 4. Print zeroes them at its start
        /// and again for each article whose title is printed.
        /// </summary>
        private short cnt1, cnt2, cnt3, cnt4, cnt5;
        public bool TiskClanku;
        /// <summary>
        /// When true, Print places the watermark image chosen through StavDokumentu right after
        /// opening the document, before any content.
        /// </summary>
        public bool PridatVodoznak;
        /// <summary>
        /// Only the exact string "LANDSCAPE" selects a rotated A4 page and the landscape watermark
        /// position; the value is also handed to the page events.
        /// </summary>
        private string m_rotation;
        /// <summary>
        /// The value "Y" gives a taller top margin (95 instead of 70) unless noMargins was
        /// requested; it is also passed on to the page events.
        /// </summary>
        private string m_PrintLogo;
        private string m_PrintFooter;

        /// <summary>
        /// Maps a numbering code to the enum, ignoring case; for example "RomanBig" gives
        /// VelkeRimske. Unknown codes give Zadne, and a null code throws from ToLower.
        /// </summary>
        public static CislovaniOdstavce VratCislovani(string Typ)
        {
            switch (Typ.ToLower())
            {
                case "number":
                    return CislovaniOdstavce.Cislo;
                case "none":
                    return CislovaniOdstavce.Zadne;
                case "smallcapsparen":
                    return CislovaniOdstavce.MalePismenoVZavorce;
                case "square":
                    return CislovaniOdstavce.Ctverec;
                case "arabianparen":
                    return CislovaniOdstavce.CisloVZavorkach;
                case "romanparen":
                    return CislovaniOdstavce.RimskeCisloVZavorkach;
                case "romanbig":
                    return CislovaniOdstavce.VelkeRimske;
                case "smallcapsparenr":
                    return CislovaniOdstavce.MalePismenoZavorkaVpravo;
                case "emptysquare":
                    return CislovaniOdstavce.PrazdnyCtverec;
                case "romanbigarabian":
                    return CislovaniOdstavce.VelkeRimskePakCisla;
            }
            return CislovaniOdstavce.Zadne;
        }

        /// <summary>
        /// Paragraph alignment from a code, ignoring case; unknown codes fall back to justified.
        /// </summary>
        public static int TypZarovnani(string Typ)
        {
            switch (Typ.ToLower())
            {
                case "block":
                    return Element.ALIGN_JUSTIFIED;
                case "center":
                    return Element.ALIGN_CENTER;
                case "left":
                    return Element.ALIGN_LEFT;
                case "right":
                    return Element.ALIGN_RIGHT;
            }
            return Element.ALIGN_JUSTIFIED;
        }
        
        /// <summary>
        /// Same codes as TypZarovnani, but unknown codes fall back to left alignment for table
        /// cells.
        /// </summary>
        public static int TypZarovnaniTabulka(string Typ)
        {
            switch (Typ.ToLower())
            {
                case "block":
                    return Element.ALIGN_JUSTIFIED;
                case "center":
                    return Element.ALIGN_CENTER;
                case "left":
                    return Element.ALIGN_LEFT;
                case "right":
                    return Element.ALIGN_RIGHT;
            }
            return Element.ALIGN_LEFT;
        }
        
        /// <summary>
        /// Vertical alignment from a code; unknown codes give middle.
        /// </summary>
        public static int TypVertikalnihoZarovnani(string Typ)
        {
            switch (Typ.ToLower())
            {
                case "top":
                    return Element.ALIGN_TOP;
                case "middle":
                    return Element.ALIGN_MIDDLE;
                case "bottom":
                    return Element.ALIGN_BOTTOM;
            }
            return Element.ALIGN_MIDDLE;
        }
        
        /// <summary>
        /// Last numbering style seen at each level 0 to 4. Print does not reset these with the
        /// counters, so a level keeps its style until a numbered paragraph at that level sets a new
        /// one.
        /// </summary>
        private CislovaniOdstavce cisl1, cisl2, cisl3, cisl4, cisl5;
        /// <summary>
        /// Built-in Helvetica with the Cp1250 encoding and not embedded; Print hands it to every
        /// article, paragraph and table.
        /// </summary>
        BaseFont base_arial;
        /// <summary>
        /// Watermark image file name; the constructor and the StavDokumentu setter keep it in step
        /// with _stavDokladu.
        /// </summary>
        private string jmenoWatermarku;
        
        /// <summary>
        /// Builds the label for a single level from its style and counter. Cislo gives "3. " for
        /// level 1, and "2.3. " for level 2 with counter 3, since the level number itself is
        /// prefixed. Print never passes Cislo here, because it formats that style itself.
        /// </summary>
        public static string CisloOdstavce(CislovaniOdstavce co, int Uroven, int CisloOdstavce)
        {
            string vys = string.Empty;
            switch (co)
            {
                case CislovaniOdstavce.Cislo:
                    if (Uroven>1)
                        vys += Uroven.ToString()+".";
                    vys += CisloOdstavce.ToString() + ". ";
                    break;
                // Counters 1 to 26 map to the letters a to z, so 2 gives "(b) "; any other counter
                // leaves the parentheses empty, "() ".
                case CislovaniOdstavce.MalePismenoVZavorce:
                    vys = "(";
                    switch (CisloOdstavce)
                    {
                        case 1: vys += "a"; break;
                        case 2: vys += "b"; break;
                        case 3: vys += "c"; break;
                        case 4: vys += "d"; break;
                        case 5: vys += "e"; break;
                        case 6: vys += "f"; break;
                        case 7: vys += "g"; break;
                        case 8: vys += "h"; break;
                        case 9: vys += "i"; break;
                        case 10: vys += "j"; break;
                        case 11: vys += "k"; break;
                        case 12: vys += "l"; break;
                        case 13: vys += "m"; break;
                        case 14: vys += "n"; break;
                        case 15: vys += "o"; break;
                        case 16: vys += "p"; break;
                        case 17: vys += "q"; break;
                        case 18: vys += "r"; break;
                        case 19: vys += "s"; break;
                        case 20: vys += "t"; break;
                        case 21: vys += "u"; break;
                        case 22: vys += "v"; break;
                        case 23: vys += "w"; break;
                        case 24: vys += "x"; break;
                        case 25: vys += "y"; break;
                        case 26: vys += "z"; break;
                    }
                    vys += ") ";
                    break;
                // Both roman styles take their roman form from FormatHelper and add ". "; how the
                // mixed style switches to digits is decided in Print.
                case CislovaniOdstavce.VelkeRimske:
                case CislovaniOdstavce.VelkeRimskePakCisla:
                    vys = cz.belletix.isor.Utils.FormatHelper.GetRomanNumber(CisloOdstavce) + ". ";
                    break;
                // No trailing space here, so a counter of 3 yields "(3)".
                case CislovaniOdstavce.CisloVZavorkach:
                    vys = string.Format("({0})", CisloOdstavce);
                    break;
                // The roman form is lower-cased inside parentheses.
                case CislovaniOdstavce.RimskeCisloVZavorkach:
                    vys = string.Format("({0})", cz.belletix.isor.Utils.FormatHelper.GetRomanNumber(CisloOdstavce).ToLower());
                    break;
                case CislovaniOdstavce.MalePismenoZavorkaVpravo:
                    vys = cz.belletix.isor.Utils.FormatHelper.GetNumberToAlphaNS(CisloOdstavce) + ") ";
                    break;
            }
            
            // Zadne, Ctverec, PrazdnyCtverec and any style not listed above return an empty
            // string.
            return vys;
        }
        
        /// <summary>
        /// Document state; it selects which watermark file Print uses.
        /// </summary>
        private StavyDokladu _stavDokladu;
        /// <summary>
        /// The getter returns the enum name. The setter trims and lower-cases its input, maps known
        /// codes to a state and a watermark file, and sends any other value to KONCEPT. A null
        /// value throws.
        /// </summary>
        public string StavDokumentu
        {            
            get { return _stavDokladu.ToString(); }
            set
            {
                switch (value.ToLower().Trim())
                {
                    case "inprocess":
                    case "ver_dsp":
                        _stavDokladu = StavyDokladu.VERIFIKOVAN_DSP;
                        jmenoWatermarku = "watermark_verified.png";
                        break;
                    case "inv_pelnotec":
                        _stavDokladu = StavyDokladu.VRACEN;
                        jmenoWatermarku = "watermark_ret.png";
                        break;
                    case "validated":
                        _stavDokladu = StavyDokladu.PODEPSAN;
                        jmenoWatermarku = "watermark_auth.png";
                        break;
                    case "archived":
                        _stavDokladu = StavyDokladu.ARCHIVOVAN;
                        jmenoWatermarku = "watermark_archived.png";
                        break;
                    default:
                        _stavDokladu = StavyDokladu.KONCEPT;
                        jmenoWatermarku = "watermark_koncept.png";
                        break;
                }
            }
        }
        

        /// <summary>
        /// Output goes to a new file at the path Nazev, with normal margins.
        /// </summary>
        public PDFDokument(string Nazev, bool TiskClanku, string rotation, string printLogo, string printFooter)
            : this(null, Nazev, TiskClanku, rotation, printLogo, printFooter, false)
        { }
        
        public PDFDokument(string Nazev, bool TiskClanku, string rotation, string printLogo, string printFooter, bool noMargins)
            : this(null, Nazev, TiskClanku, rotation, printLogo, printFooter, noMargins)
        { }

        /// <summary>
        /// Output goes into the caller's stream, which Print leaves open.
        /// </summary>
        public PDFDokument(Stream stream, bool TiskClanku, string rotation, string printLogo, string printFooter)
            : this(stream, null, TiskClanku, rotation, printLogo, printFooter, false)
        { }

        /// <summary>
        /// With rotation and logo set to null, this gives a portrait page with the 70/56 top and
        /// bottom margins.
        /// </summary>
        public PDFDokument(Stream stream) : this(stream, true, null, null, null)
        { }

        /// <summary>
        /// Defaults to 10 points.
        /// </summary>
        private float _baseFontSize = 10;
        public float BaseFontSize
        {
            get { return _baseFontSize; }
            set { _baseFontSize = value; }
        }

        /// <summary>
        /// Defaults to StranaXzYUprostred.
        /// </summary>
        private CislovaniStranek _cislovaniStranek = CislovaniStranek.StranaXzYUprostred;
        public CislovaniStranek CislovaniStranek 
        {
            get { return _cislovaniStranek; }
            set { _cislovaniStranek = value; }
        }

        /// <summary>
        /// Passed to the page events when Print runs.
        /// </summary>
        public string LogoPath = string.Empty;

        /// <summary>
        /// Picks the page size from rotation, then the margins. noMargins wins over the logo
        /// setting and sets 15/15/25/25. Otherwise the left and right margins stay at the Document
        /// defaults, and the top is 95 with a logo ("Y") or 70 without one, with a bottom of 56.
        /// </summary>
        protected PDFDokument(Stream stream, string Nazev, bool TiskClanku, string rotation, string printLogo, string printFooter, bool noMargins) 
        {
            if (rotation == "LANDSCAPE") {
                doc = new Document( PageSize.A4.Rotate());
            } else {
                doc = new Document( PageSize.A4);
            }

            m_rotation = rotation;
            m_PrintLogo = printLogo;
            m_PrintFooter = printFooter;

            if (noMargins)
            {
                doc.SetMargins(15, 15, 25, 25);
            }
            else if (printLogo == "Y")
            {
                doc.SetMargins(doc.LeftMargin, doc.RightMargin, 95, 56);
            }
            else
            {
                doc.SetMargins(doc.LeftMargin, doc.RightMargin, 70, 56);
            }

            pdf = new System.Collections.ArrayList();
            jmenoSouboru = Nazev;
            this.stream = stream;
            // Created once for each instance and shared by all output from Print.
            base_arial =
                BaseFont.CreateFont(
                    "Helvetica", "Cp1250", false);
            this.TiskClanku = TiskClanku;
            PridatVodoznak = false;
            _stavDokladu = StavyDokladu.KONCEPT;
            jmenoWatermarku = "watermark_koncept.png";            
        }

        /// <summary>
        /// Call this before Print, because Print opens the document and the first page takes the
        /// margins set at that point.
        /// </summary>
        public void SetMargins(float aLeft, float aRight, float aTop, float aBottom)
        {
            doc.SetMargins(aLeft, aRight, aTop, aBottom);
        }

        private bool _tiskNazvuClankuVedleCisla = false;
        public bool TiskNazvuClankuVedleCisla
        {
            get { return _tiskNazvuClankuVedleCisla; }
            set { _tiskNazvuClankuVedleCisla = value; }
        }

        /// <summary>
        /// Each Pridej method only appends to the queue; nothing is laid out until Print runs.
        /// </summary>
        public void PridejClanek(Clanek c)
        {
            pdf.Add(c);
        }

        public void PridejOdstavec(Odstavec o)
        {
            pdf.Add(o);
        }

        public void PridejTabulku(Tabulka t)
        {
            pdf.Add(t);
        }

        public void PridejZlom()
        {
            pdf.Add(new Zlom());
        }

        public void PridejZnacku(Znacka z)
        {
            pdf.Add(z);
        }

        /// <summary>
        /// Wraps the file name in a new ImagePDF and queues it.
        /// </summary>
        public void PridejObrazek(string filename)
        {
            pdf.Add(new ImagePDF(filename));
        }

        public void PridejObrazek(ImagePDF obr)
        {
            pdf.Add(obr);
        }

        /// <summary>
        /// Shared layout constants. BaseLeftIndent is the symbol indent of every List that Print
        /// creates.
        /// </summary>
        public static readonly float BaseLeadingMultiplier = 0.1f;
        public static readonly float BaseLeftIndent = 30f;
        public static readonly float BaseSpaceAfter = 15f;

        /// <summary>
        /// Spoji listy pro jednotlive urovne odstavcu
        /// </summary>
        private static void HeapLists(List[] lists, int toIndex)
        {
            // Folds the lists deeper than toIndex into their parents, walking from the deepest
            // list upward so a child is nested before its parent is checked. Each non-empty list
            // becomes one item of the list above it and is replaced by a fresh one. Example: if
            // only lists[2] has items and toIndex is 0, lists[2] goes into lists[1], which is then
            // non-empty and goes into lists[0].
            for (int i = lists.Length - 1; i > toIndex; i--)
            {
                if (lists[i].Items.Count > 0)
                {
                    lists[i - 1].Add(lists[i]);
                    lists[i] = new List(false, false, BaseLeftIndent);
                }
            }
        }

        /// <summary>
        /// Renders the whole queue into the document and closes it, so it can run only once per
        /// instance. RegNr, DocName and Client go to the page events.
        /// </summary>
        public void Print(string Name, string RegNr, string DocName, string Client)
        {
            PdfWriter writer = null;
            if (this.stream != null)
            {
                // CloseStream = false stops doc.Close from closing the caller's stream.
                writer = PdfWriter.GetInstance(doc, this.stream);
                writer.CloseStream = false;
            }
            else
            {
                // FileMode.Create overwrites an existing file; this writer owns the stream and
                // closes it when the document closes.
                writer = PdfWriter.GetInstance(doc, new System.IO.FileStream(jmenoSouboru, FileMode.Create));
            }


            // The writer has to be bound with GetInstance before Open; after Open the first page
            // uses the current margins.
            doc.Open();

            MyPageEvents ev = new MyPageEvents(RegNr, DocName, Client, LogoPath, m_rotation, m_PrintLogo, m_PrintFooter);
            // Headers, footers and logo are drawn by this handler; the DO_NOT_USE_HEADER marker
            // below reaches it through writer.PageEvent.
            writer.PageEvent = ev;

            // The watermark path is resolved with Server.MapPath, so this needs a current HTTP
            // request.
            if (PridatVodoznak)
            {
                if (m_rotation == "LANDSCAPE")
                {
                    Image img = Image.GetInstance(System.Web.HttpContext.Current.Server.MapPath(Util.GetImagePath(jmenoWatermarku)));
                    // Absolute positions are in points from the bottom-left corner of the page;
                    // landscape and portrait use different offsets.
                    img.SetAbsolutePosition(120, -10);
                    doc.Add(img);
                }
                else
                {
                    Image img = Image.GetInstance(System.Web.HttpContext.Current.Server.MapPath(Util.GetImagePath(jmenoWatermarku)));
                    img.SetAbsolutePosition(60, 120);
                    doc.Add(img);
                }
            }
            Font nadpis = new Font(base_arial, 16, Font.BOLD);
            Font normal = new Font(base_arial, 12, Font.NORMAL);

            // Counts articles whose titles are printed; it is passed to Clanek.Print as the
            // article number.
            Int32 cntClanek = 0;
            // lastUroven holds the level of the last numbered paragraph, so a move to a shallower
            // level can clear the deeper counters.
            Int32 lastUroven = 1, val;
            // Value of the counter last incremented, passed to Odstavec.Print; it carries over
            // when a paragraph increments no counter.
            Int32 cisloOdst = 0;

            cnt1 = cnt2 = cnt3 = cnt4 = cnt5 = 0;

            // True right after each article, so the first paragraph that follows can clear
            // counters deeper than its own level.
            bool PrvniOdstavek = true;
            // Indent of the last list item, used to detect a step back to a shallower indent.
            Int32 lastIndent = 0;

            // One unnumbered, unlettered List for each indent from 0 to 5, since labels come from
            // the strings built below. An Odstavec.ParagraphIndent outside 0 to 5 would index past
            // this array.
            List[] listStack = new List[6];
            listStack[0] = new List(false, false, BaseLeftIndent);
            listStack[1] = new List(false, false, BaseLeftIndent);
            listStack[2] = new List(false, false, BaseLeftIndent);
            listStack[3] = new List(false, false, BaseLeftIndent);
            listStack[4] = new List(false, false, BaseLeftIndent);
            listStack[5] = new List(false, false, BaseLeftIndent);

            System.Collections.IEnumerator e = pdf.GetEnumerator();
            while (e.MoveNext())
            {
                // An article closes every open list: pending items are nested and flushed as one
                // Paragraph, and per-article state is reset. Counters reset only when the title is
                // printed, so an untitled article continues the numbering.
                if (e.Current is Clanek)
                {
                    HeapLists(listStack, 0);
                    if (listStack[0].Items.Count > 0)
                    {
                        Paragraph p = new Paragraph();
                        p.Add(listStack[0]);
                        doc.Add(p);
                        listStack[0] = new List(false, false, BaseLeftIndent);
                    }
                    PrvniOdstavek = true;
                    lastUroven = 1;
                    cisloOdst = 0;
                    lastIndent = 0;
                    Clanek c = e.Current as Clanek;
                    if (c.TisknoutNazev)
                    {
                        cntClanek++;
                        cnt1 = cnt2 = cnt3 = cnt4 = cnt5 = 0;
                    }

                    c.Print(doc, 1, cntClanek, base_arial);
                    continue;
                }
                if (e.Current is Odstavec)
                {
                    Odstavec o = e.Current as Odstavec;
                    // Only the first paragraph after an article does this. It clears the counters
                    // below its own level, so level 1 clears cnt3 to cnt5 and keeps cnt1 and cnt2.
                    // A DBNull level leaves val at 99 and clears nothing.
                    if (PrvniOdstavek)
                    {
                        PrvniOdstavek = false;
                        val = 99;
                        // Convert.ToInt16 turns a null level into 0, so a null level counts as
                        // level 0 here.
                        if (!Convert.IsDBNull(o.ParagraphNumLevel)) val = Convert.ToInt16(o.ParagraphNumLevel);
                        switch (val)
                        {
                            case 0: cnt2 = cnt3 = cnt4 = cnt5 = 0; break;
                            case 1: cnt3 = cnt4 = cnt5 = 0; break;
                            case 2: cnt4 = cnt5 = 0; break;
                            case 3: cnt5 = 0; break;
                        }
                    }
                    // Only paragraphs that have a numbering style and a non-null level touch the
                    // counters.
                    if (o.cislovani != CislovaniOdstavce.Zadne && (o.ParagraphNumLevel != null && o.ParagraphNumLevel != DBNull.Value))
                    {
                        int uroven = 99;
                        if (!Convert.IsDBNull(o.ParagraphNumLevel)) uroven = Convert.ToInt16(o.ParagraphNumLevel);
                        // Moving up clears the deeper counters. For example, after 1.2.3 a level-0
                        // paragraph clears cnt2 to cnt5 and then raises cnt1.
                        if (lastUroven > uroven)
                        {
                            switch (uroven)
                            {
                                case 0: cnt2 = 0; cnt3 = 0; cnt4 = 0; cnt5 = 0; break;
                                case 1: cnt3 = 0; cnt4 = 0; cnt5 = 0; break;
                                case 2: cnt4 = 0; cnt5 = 0; break;
                                case 3: cnt5 = 0; break;
                            }
                        }
                        // Levels 0 to 4 map to cnt1 to cnt5 and to cisl1 to cisl5. A higher level
                        // increments nothing, yet still becomes lastUroven.
                        switch (uroven)
                        {
                            case 0:
                                cnt1++;
                                cisloOdst = cnt1;
                                cisl1 = o.cislovani;
                                break;
                            case 1:
                                cnt2++;
                                cisloOdst = cnt2;
                                cisl2 = o.cislovani;
                                break;
                            case 2:
                                cnt3++;
                                cisloOdst = cnt3;
                                cisl3 = o.cislovani;
                                break;
                            case 3:
                                cnt4++;
                                cisloOdst = cnt4;
                                cisl4 = o.cislovani;
                                break;
                            case 4:
                                cnt5++;
                                cisloOdst = cnt5;
                                cisl5 = o.cislovani;
                                break;
                        }
                        lastUroven = uroven;
                    }


                    // The full label is built from the deepest level up, each shallower part
                    // prepended, so it reads from level 0 downward. A level is left out when its
                    // counter is 0 or its style is Zadne or one of the square styles. Example:
                    // level 0 Cislo with 2 and level 1 MalePismenoVZavorce with 2 give "2.(b)".
                    string plneCislovani = string.Empty;
                    if (!(cnt5 == 0 || cisl5 == CislovaniOdstavce.Zadne || cisl5 == CislovaniOdstavce.Ctverec || cisl5 == CislovaniOdstavce.PrazdnyCtverec))
                    {
                        if (cisl5 == CislovaniOdstavce.Cislo)
                        {
                            plneCislovani = cnt5.ToString() + "." + plneCislovani;
                        }
                        else
                        {
                            string cislo = CisloOdstavce(cisl5, 4, cnt5);
                            // The trailing space of the single-level label, if any, is trimmed
                            // off. For example "(b) " becomes "(b)" before it is prepended.
                            plneCislovani = cislo.TrimEnd(' ') + plneCislovani;
                        }
                    }
                    if (!(cnt4 == 0 || cisl4 == CislovaniOdstavce.Zadne || cisl4 == CislovaniOdstavce.Ctverec || cisl4 == CislovaniOdstavce.PrazdnyCtverec))
                    {
                        if (cisl4 == CislovaniOdstavce.Cislo)
                        {
                            plneCislovani = cnt4.ToString() + "." + plneCislovani;
                        }
                        else if (cisl4 == CislovaniOdstavce.VelkeRimskePakCisla && cnt5 != 0)
                        {
                            plneCislovani = cnt4.ToString() + "." + plneCislovani;
                        }
                        else
                        {
                            string cislo = CisloOdstavce(cisl4, 3, cnt4);
                            plneCislovani = cislo.TrimEnd(' ') + plneCislovani;
                        }
                    }
                    if (!(cnt3 == 0 || cisl3 == CislovaniOdstavce.Zadne || cisl3 == CislovaniOdstavce.Ctverec || cisl3 == CislovaniOdstavce.PrazdnyCtverec))
                    {
                        if (cisl3 == CislovaniOdstavce.Cislo)
                        {
                            plneCislovani = cnt3.ToString() + "." + plneCislovani;
                        }
                        else if (cisl3 == CislovaniOdstavce.VelkeRimskePakCisla && cnt4 != 0)
                        {
                            plneCislovani = cnt3.ToString() + "." + plneCislovani;
                        }
                        else
                        {
                            string cislo = CisloOdstavce(cisl3, 2, cnt3);
                            plneCislovani = cislo.TrimEnd(' ') + plneCislovani;
                        }
                    }
                    if (!(cnt2 == 0 || cisl2 == CislovaniOdstavce.Zadne || cisl2 == CislovaniOdstavce.Ctverec || cisl2 == CislovaniOdstavce.PrazdnyCtverec))
                    {
                        if (cisl2 == CislovaniOdstavce.Cislo)
                        {
                            plneCislovani = cnt2.ToString() + "." + plneCislovani;
                        }
                        else if (cisl2 == CislovaniOdstavce.VelkeRimskePakCisla && cnt3 != 0)
                        {
                            plneCislovani = cnt2.ToString() + "." + plneCislovani;
                        }
                        else
                        {
                            string cislo = CisloOdstavce(cisl2, 1, cnt2);
                            plneCislovani = cislo.TrimEnd(' ') + plneCislovani;
                        }
                    }
                    if (!(cnt1 == 0 || cisl1 == CislovaniOdstavce.Zadne || cisl1 == CislovaniOdstavce.Ctverec || cisl1 == CislovaniOdstavce.PrazdnyCtverec))
                    {
                        if (cisl1 == CislovaniOdstavce.Cislo)
                        {
                            plneCislovani = cnt1.ToString() + "." + plneCislovani;
                        }
                        else if (cisl1 == CislovaniOdstavce.VelkeRimskePakCisla && cnt2 != 0)
                        {
                            plneCislovani = cnt1.ToString() + "." + plneCislovani;
                        }
                        else
                        {
                            string cislo = CisloOdstavce(cisl1, 0, cnt1);
                            plneCislovani = cislo.TrimEnd(' ') + plneCislovani;
                        }
                    }

                    // Odstavec.Print gets the last counter and the full label plus a space, and
                    // returns either a ListItem or a Paragraph. Any other result is not added
                    // below.
                    object p = o.Print(doc, base_arial, cisloOdst, plneCislovani + " ");
                    // The item is already built but is added after the break; pending lists are
                    // flushed first so they stay on the earlier page.
                    if (o.PageBreakBefore)
                    {
                        HeapLists(listStack, 0);
                        if (listStack[0].Items.Count > 0)
                        {
                            Paragraph p1 = new Paragraph();
                            p1.Add(listStack[0]);
                            doc.Add(p1);
                            listStack[0] = new List(false, false, BaseLeftIndent);
                        }
                        doc.NewPage();
                    }
                    // List items collect per indent; a deeper item goes into its own list and is
                    // nested under the shallower list only when the indent steps back or a flush
                    // happens.
                    if (p is ListItem)
                    {
                        // Example: indents 0, 1, 1, 0. The two indent-1 items wait in
                        // listStack[1]; the second 0 folds them under the first item before it is
                        // added itself.
                        if (lastIndent > o.ParagraphIndent)
                        {
                            HeapLists(listStack, o.ParagraphIndent);
                        }
                        lastIndent = o.ParagraphIndent;
                        listStack[o.ParagraphIndent].Add((ListItem)p);
                    }
                    else if (p is Paragraph)
                    {
                        HeapLists(listStack, 0);
                        if (listStack[0].Items.Count > 0)
                        {
                            Paragraph p1 = new Paragraph();
                            p1.Add(listStack[0]);
                            doc.Add(p1);
                            listStack[0] = new List(false, false, BaseLeftIndent);
                        }

                        doc.Add((Paragraph)p);
                    }
                    // Pending lists are flushed so they land before the new page.
                    if (o.PageBreakAfter)
                    {
                        HeapLists(listStack, 0);
                        if (listStack[0].Items.Count > 0)
                        {
                            Paragraph p1 = new Paragraph();
                            p1.Add(listStack[0]);
                            doc.Add(p1);
                            listStack[0] = new List(false, false, BaseLeftIndent);
                        }
                        doc.NewPage();
                    }
                    continue;
                }
                // A table also closes open lists before Tabulka.Print writes it.
                if (e.Current is Tabulka)
                {
                    HeapLists(listStack, 0);
                    if (listStack[0].Items.Count > 0)
                    {
                        Paragraph p = new Paragraph();
                        p.Add(listStack[0]);
                        doc.Add(p);
                        listStack[0] = new List(false, false, BaseLeftIndent);
                    }
                    Tabulka t = e.Current as Tabulka;
                    t.Print(doc, base_arial);
                    continue;
                }

                // Unlike tables and articles, a break does not flush the list stack first.
                if (e.Current is Zlom)
                {
                    ((Zlom)(e.Current)).Print(doc);
                }

                if (e.Current is Znacka)
                {
                    // Only this marker text has an effect; it sets DoNotUseHeader on the
                    // page-event handler attached above.
                    if (((Znacka)(e.Current)).text == "DO_NOT_USE_HEADER")
                    {
                        (writer.PageEvent as MyPageEvents).DoNotUseHeader = true;
                    }
                }
            }
            // Final flush of any list items still pending, then Close, which completes the PDF and
            // closes a file stream the writer owns.
            HeapLists(listStack, 0);
            if (listStack[0].Items.Count > 0)
            {
                Paragraph zaver = new Paragraph();
                zaver.Add(listStack[0]);
                doc.Add(zaver);
                listStack[0] = new List(false, false, BaseLeftIndent);
            }

            doc.Close();
        }

        public static string[] NotAtLineEnd = new string[] { "k", "v", "s", "z", "o", "u", "a", "i" };
        /// <summary>
        /// Builds a Phrase from text that may contain &lt;B&gt;, &lt;I&gt; and &lt;U&gt; tags in
        /// either case, with their closing forms. fontSize DBNull means 11 points; any other value
        /// goes through Convert.ToInt32.
        /// </summary>
        public static Phrase GetPhraseWithBoldText(string Text, BaseFont f, object fontSize, bool bold, bool italic, bool underLine)
        {
            int velFont;

            if (Convert.IsDBNull(fontSize))
                velFont = 11;
            else
                velFont = Convert.ToInt32(fontSize);

            Font normal = new Font(f, velFont);
            Font boldFont = new Font(f, velFont, Font.BOLD);
            Font italicFont = new Font(f, velFont, Font.ITALIC);
            Font boldItFont = new Font(f, velFont, Font.BOLDITALIC);
            Font underFont = new Font(f, velFont, Font.UNDERLINE);
            Font boldUnderFont = new Font(f, velFont, Font.UNDERLINE + Font.BOLD);
            Font itUnderFont = new Font(f, velFont, Font.UNDERLINE + Font.ITALIC);
            Font boldItUnderFont = new Font(f, velFont, Font.BOLD + Font.UNDERLINE + Font.ITALIC);

            // The flags style only the untagged font. Tagged runs use the fixed fonts above, so
            // with bold set, "a<I>b" gives bold "a" and italic-only "b".
            if (bold && underLine && italic)
                normal.SetStyle(Font.BOLDITALIC + Font.UNDERLINE);
            else if (bold && underLine && !italic)
                normal.SetStyle(Font.BOLD + Font.UNDERLINE);
            else if (bold && italic && !underLine)
                normal.SetStyle(Font.BOLD + Font.ITALIC);
            else if (underLine && italic && !bold)
                normal.SetStyle(Font.UNDERLINE + Font.ITALIC);
            else if (bold && !italic && !underLine)
                normal.SetStyle(Font.BOLD);
            else if (italic && !bold && !underLine)
                normal.SetStyle(Font.ITALIC);
            else if (underLine && !bold && !italic)
                normal.SetStyle(Font.UNDERLINE);

            Font aktualniFont = normal;
            // Style bits: 0x2 bold, 0x4 italic, 0x8 underline. Bit 0 is never changed, so styl
            // stays odd and the odd case labels are the ones that match. Opening tags OR a bit in;
            // closing tags XOR it, which clears a bit that an opening tag set.
            int styl = 1;

            // Phrase obsahujici chunky vysledneho textu
            Phrase p = new Phrase("", aktualniFont);

            // Rozdelim vstupni retezec na podretezce podle kotvicek, podle kterych v textu
            // hledam, zda se mam definovat pro dalsi text font apod.
            string[] vyslKotvicky = Text.Split(new char[] { '<' });
            {
                // kazda iterace vytvori chunk obsahující text uvnitr kotviček a nastaveny font pro tento chunk
                // nakonec pridame font do Phrase, kterou vracime ke zpracovani
                foreach (string s in vyslKotvicky)
                {
                    // The text is split on '<', so every piece after the first begins just after a
                    // '<', and only a tag at its very start is read. "a<B>b</B>c" yields "a"
                    // normal, "b" bold and "c" normal. An unknown tag keeps its text without the
                    // '<'.
                    string novyText = s;

                    if (s.StartsWith("B>") || s.StartsWith("b>"))
                    {
                        novyText = novyText.Remove(0, 2);
                        styl |= 0x2;
                    }
                    else if (s.StartsWith("/B>") || s.StartsWith("/b>"))
                    {
                        novyText = novyText.Remove(0, 3);
                        styl ^= 0x2;
                    }
                    else if (s.StartsWith("I>") || s.StartsWith("i>"))
                    {
                        novyText = novyText.Remove(0, 2);
                        styl |= 0x4;
                    }
                    else if (s.StartsWith("/I>") || s.StartsWith("/i>"))
                    {
                        novyText = novyText.Remove(0, 3);
                        styl ^= 0x4;
                    }
                    else if (s.StartsWith("U>") || s.StartsWith("u>"))
                    {
                        novyText = novyText.Remove(0, 2);
                        styl |= 0x8;
                    }
                    else if (s.StartsWith("/U>") || s.StartsWith("/u>"))
                    {
                        novyText = novyText.Remove(0, 3);
                        styl ^= 0x8;
                    }

                    switch (styl)
                    {
                        case 1:
                            aktualniFont = normal;
                            break;
                        case 2:
                        case 3: // BOLD
                            aktualniFont = boldFont;
                            break;
                        case 4:
                        case 5: // ITALIC
                            aktualniFont = italicFont;
                            break;
                        case 6:
                        case 7: // BOLD|ITALIC
                            aktualniFont = boldItFont;
                            break;
                        case 8:
                        case 9: // UNDERLINE
                            aktualniFont = underFont;
                            break;
                        case 10:
                        case 11: // BOLD|UNDERLINE
                            aktualniFont = boldUnderFont;
                            break;
                        case 12:
                        case 13: // ITALIC|UNDERLINE
                            aktualniFont = itUnderFont;
                            break;
                        case 14:
                        case 15: // BOLD|ITALIC|UNDERLINE
                            aktualniFont = boldItUnderFont;
                            break;
                    }



                    // Uprava entit na jejich spravne znazorneni v pdf 
                    novyText = novyText.Replace("&lt;", "<");
                    // Entities are decoded only after the split, so an encoded &lt; becomes a
                    // literal '<' and never starts a tag.
                    novyText = novyText.Replace("&gt;", ">");

                    // pokud obsahuje prazdne zaskrtavaci policko, zmenime font na vingdings a dojde k rozseknuti 
                    // retezce a vlozeni jednoho znaku tohoto fontu do Chunks
                    if (novyText.IndexOf("□") > -1)
                    {
                        string tempNovyText = novyText;
                        // The font is loaded from the path Util.GetFontPath gives (a setting) each time a piece contains a box character, so the file must
                        // exist on the server or this call fails.
                        BaseFont wingdings =
                            BaseFont.CreateFont(
                                Util.GetFontPath("wingding.ttf"),
                                BaseFont.IDENTITY_H, false);

                        Font wingdingFont = new Font(wingdings, velFont);

                        int pozice;
                        while ((pozice = tempNovyText.IndexOf("□")) > -1)
                        {
                            string p1 = tempNovyText.Substring(0, pozice);
                            if (p1.Length > 0)
                            {
                                Chunk c1 = new Chunk(p1, aktualniFont);
                                p.Add(c1);
                            }
                            Chunk c = new Chunk("p", wingdingFont);
                            p.Add(c);
                            // Moves past the box; when the box is the last character, the rest
                            // becomes empty and the loop ends.
                            if (pozice+1 < tempNovyText.Length)
                            {
                                tempNovyText = tempNovyText.Substring(pozice + 1);
                            }
                            else
                            {
                                tempNovyText = string.Empty;
                            }
                        }
                        if (tempNovyText.Length > 0)
                        {
                            Chunk c = new Chunk(tempNovyText, aktualniFont);
                            p.Add(c);
                        }
                    }
                    else
                    {
                        // A piece without a box becomes a single chunk, even when it is empty, as
                        // the piece right after a tag at the end of the text is.
                        p.Add(new Chunk(novyText, aktualniFont));
                    }
                }

                // fce vraci Phrase obsahujici text, se kterym lze dale pracovat
                return p;
            }
        }

    }
}
