/*
 * Holds an article heading with its level and print options, and writes that heading to an
 * iTextSharp document. Paragraph objects can be collected through PridejOdstavec. When the
 * print-title flag is set, Print emits two centered bold 10 pt lines: first a number line that
 * PDFDokument.CisloOdstavce builds in upper Roman style from the caller's level and position, then
 * the heading, underlined. When the flag is false, Print adds nothing.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace NORSATIX.Isor.Common.Pdf
{
    public class Clanek
    {
        /// <summary>
        /// Holds the paragraphs passed to PridejOdstavec, in the order they were added.
        /// </summary>
        private System.Collections.ArrayList al;
        private string nadpis;
        /// <summary>
        /// Print writes output only when this is true; constructors without a TisknoutNazev
        /// argument set it false.
        /// </summary>
        private bool tisknout;
        private int uroven;

        float BaseFontSize;

        private bool _tisknoutNadpisVedleCisla;
        public bool TisknoutNadpisVedleCisla
        {
            get
            {
                return _tisknoutNadpisVedleCisla;
            }
            set
            {
                _tisknoutNadpisVedleCisla = value;
            }
        }


        public bool TisknoutNazev
        {
            get
            {
                return tisknout;
            }
        }

        /// <summary>
        /// This overload and the bool-only overload leave BaseFontSize at 0 and
        /// TisknoutNadpisVedleCisla false.
        /// </summary>
        public Clanek(string Nadpis, int Uroven)
        {
            this.al = new System.Collections.ArrayList();
            this.nadpis = Nadpis;
            this.uroven = Uroven;
            this.tisknout = false;
        }

        public Clanek(string Nadpis, int Uroven, bool TisknoutNazev)
        {
            this.al = new System.Collections.ArrayList();
            this.nadpis = Nadpis;
            this.uroven = Uroven;
            this.tisknout = TisknoutNazev;
        }

        public void PridejOdstavec(Odstavec O)
        {
            this.al.Add(O);
        }

        public Clanek(string Nadpis, int Uroven, float BaseFontSize)
        {
            this.al = new System.Collections.ArrayList();
            this.nadpis = Nadpis;
            this.uroven = Uroven;
            this.tisknout = false;
            this.BaseFontSize = BaseFontSize;
            this.TisknoutNadpisVedleCisla = false;
        }

        public Clanek(string Nadpis, int Uroven, bool TisknoutNazev, float BaseFontSize)
        {
            this.al = new System.Collections.ArrayList();
            this.nadpis = Nadpis;
            this.uroven = Uroven;
            this.tisknout = TisknoutNazev;
            this.BaseFontSize = BaseFontSize;
            this.TisknoutNadpisVedleCisla = false;
        }

        public Clanek(string Nadpis, int Uroven, bool TisknoutNazev, float BaseFontSize, bool TisknoutNazevVedleCisla)
        {
            this.al = new System.Collections.ArrayList();
            this.nadpis = Nadpis;
            this.uroven = Uroven;
            this.tisknout = TisknoutNazev;
            this.BaseFontSize = BaseFontSize;
            this.TisknoutNadpisVedleCisla = TisknoutNazevVedleCisla;
        }

        /// <summary>
        /// The number comes from the Uroven and Poradi arguments, not from the level stored by the
        /// constructor; bf supplies the font for both lines.
        /// </summary>
        public void Print(iTextSharp.text.Document Dokument, int Uroven, int Poradi, iTextSharp.text.pdf.BaseFont bf)
        {
            if (this.tisknout)
            {
                iTextSharp.text.Paragraph cislo = new iTextSharp.text.Paragraph();
                cislo.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                cislo.SpacingAfter = 0.5f * PDFDokument.BaseSpaceAfter;
                cislo.SpacingBefore = 1f * PDFDokument.BaseSpaceAfter;
                // SetLeading adds a fixed 10 pt to BaseLeadingMultiplier times the font size.
                cislo.SetLeading(10, PDFDokument.BaseLeadingMultiplier);
                cislo.Add(new Phrase(new Chunk("Článek " + PDFDokument.CisloOdstavce(CislovaniOdstavce.VelkeRimske, Uroven, Poradi), new iTextSharp.text.Font(bf, 10, iTextSharp.text.Font.BOLD))));

                Dokument.Add(cislo);
                // Document.Add has already laid out the number line, so the same Paragraph is
                // emptied and reused; its centered alignment carries over to the heading line.
                cislo.Clear();

                // The heading sits directly under the number with no space before it and a full
                // BaseSpaceAfter below, while the number line had a full space before and half
                // after.
                cislo.SpacingAfter = 1 * PDFDokument.BaseSpaceAfter;
                cislo.SpacingBefore = 0 * PDFDokument.BaseSpaceAfter;
                cislo.SetLeading(10, PDFDokument.BaseLeadingMultiplier);
                cislo.Add(new Phrase(new Chunk(this.nadpis, new iTextSharp.text.Font(bf, 10, iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE))));
                Dokument.Add(cislo);


            }
        }

    }
}
