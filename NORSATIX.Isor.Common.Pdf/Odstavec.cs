/*
 * Turns one piece of text and its formatting settings into an iTextSharp element for the caller to
 * add to a document. The constructors only store values, and the fields stay public so callers can
 * adjust them before printing. Print decodes &amp;, builds the font and substitutes parametry
 * placeholders. It then builds a phrase from inline tags, from □ characters drawn in Wingdings, or
 * from plain text. With Zadne it returns a Paragraph, otherwise a ListItem labelled by the
 * numbering style, and it writes the substituted text back into the text field, so a second call
 * starts from the already replaced text.
 */
using System;
using System.Collections;
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace NORSATIX.Isor.Common.Pdf
{
	public class Odstavec
	{

		string text;
		public CislovaniOdstavce cislovani;
		/// <summary>
		/// Child paragraphs collected by PridejOdstavec, in insertion order.
		/// </summary>
		ArrayList al;

		public int Alignment = Element.ALIGN_JUSTIFIED;
		public float SpacingAfter = 0;
		public float SpacingBefore = 0;
		public bool ResetCounter = false;
		/// <summary>
		/// Print converts this with Convert.ToInt32 for every numbering style except Zadne, Cislo,
		/// Ctverec and PrazdnyCtverec, so for those other styles it must hold a value that converts
		/// to int.
		/// </summary>
		public Object ParagraphNumLevel;
		/// <summary>
		/// Multiplied by PDFDokument.BaseLeftIndent, but only for Zadne paragraphs; list items get
		/// a fixed indent.
		/// </summary>
		public int ParagraphIndent;
		public int ItemIndex;

		public bool PageBreakBefore = false;
		public bool PageBreakAfter = false;

		/// <summary>
		/// DBNull.Value selects the defaults in Print (size 11, leading 10 or 11); any other value
		/// must pass Convert.ToInt32 and have a ToString that float.Parse reads.
		/// </summary>
		public Object FontSize = null;
		public bool Bold = false;
		public bool Italic = false;
		public bool UnderLine = false;

		/// <summary>
		/// Placeholder table applied in Print; when it is null, no substitution is done.
		/// </summary>
		public Parametry parametry;

		/// <summary>
		/// Shortest form: SpacingAfter stays 0 and Alignment stays justified.
		/// </summary>
		public Odstavec(string TextOdstavce, CislovaniOdstavce PARAGRAPHNUMSTYLE, int ITEMINDEX, object PARAGRAPHNUMLEVEL, int PARAGRAPHINDENT, object fontSize, bool bold, bool italic, bool underline) 
		{
			al=new ArrayList();
			text = TextOdstavce;
			cislovani = PARAGRAPHNUMSTYLE;
			ParagraphNumLevel = PARAGRAPHNUMLEVEL;
			ParagraphIndent = PARAGRAPHINDENT;
			ItemIndex = ITEMINDEX;
			FontSize = fontSize;
			this.Bold = bold;
			this.Italic = italic;
			this.UnderLine = underline;
		}

		public Odstavec(string TextOdstavce, CislovaniOdstavce PARAGRAPHNUMSTYLE, int ITEMINDEX, object PARAGRAPHNUMLEVEL, int PARAGRAPHINDENT, float SPACINGAFTER, object fontSize, bool bold, bool italic, bool underline) 
		{
			al=new ArrayList();
			text = TextOdstavce;
			cislovani = PARAGRAPHNUMSTYLE;
			ParagraphNumLevel = PARAGRAPHNUMLEVEL;
			ParagraphIndent = PARAGRAPHINDENT;
			ItemIndex = ITEMINDEX;
			SpacingAfter = SPACINGAFTER;
			FontSize = fontSize;
			this.Bold = bold;
			this.Italic = italic;
			this.UnderLine = underline;
		}

		/// <summary>
		/// Same as the constructor above, plus an explicit iTextSharp alignment constant.
		/// </summary>
		public Odstavec(string TextOdstavce, CislovaniOdstavce PARAGRAPHNUMSTYLE, int ITEMINDEX, object PARAGRAPHNUMLEVEL, int PARAGRAPHINDENT, float SPACINGAFTER, int Alignment, object fontSize, bool bold, bool italic, bool underline)
		{
			al = new ArrayList();
			text = TextOdstavce;
			cislovani = PARAGRAPHNUMSTYLE;
			this.Alignment = Alignment;
			ParagraphNumLevel = PARAGRAPHNUMLEVEL;
			ParagraphIndent = PARAGRAPHINDENT;
			ItemIndex = ITEMINDEX;
			SpacingAfter = SPACINGAFTER;
			this.FontSize = fontSize;
			this.Bold = bold;
			this.Italic = italic;
			this.UnderLine = underline;
		}

		/// <summary>
		/// BaseFontSize is boxed into FontSize, so Print never takes the DBNull defaults here;
		/// bold, italic and underline stay false.
		/// </summary>
		public Odstavec(string TextOdstavce, CislovaniOdstavce PARAGRAPHNUMSTYLE, int ITEMINDEX, object PARAGRAPHNUMLEVEL, int PARAGRAPHINDENT, float SPACINGAFTER, float BaseFontSize) 
		{
			al = new ArrayList();
			text = TextOdstavce;
			cislovani = PARAGRAPHNUMSTYLE;
			ParagraphNumLevel = PARAGRAPHNUMLEVEL;
			ParagraphIndent = PARAGRAPHINDENT;
			ItemIndex = ITEMINDEX;
			SpacingAfter = SPACINGAFTER;
			this.FontSize = BaseFontSize;
		}

		/// <summary>
		/// Nemusi fungovat spravne s nastavenim StyluFontu
		/// </summary>
		public Odstavec(string TextOdstavce, CislovaniOdstavce PARAGRAPHNUMSTYLE, int ITEMINDEX, object PARAGRAPHNUMLEVEL, int PARAGRAPHINDENT, float SPACINGBEFORE, float SPACINGAFTER, int Alignment, float BaseFontSize)
		{
			al = new ArrayList();
			text = TextOdstavce;
			cislovani = PARAGRAPHNUMSTYLE;
			this.Alignment = Alignment;
			ParagraphNumLevel = PARAGRAPHNUMLEVEL;
			ParagraphIndent = PARAGRAPHINDENT;
			ItemIndex = ITEMINDEX;
			SpacingAfter = SPACINGAFTER;
			SpacingBefore = SPACINGBEFORE;
			this.FontSize = BaseFontSize;
		}

		public void PridejOdstavec(Odstavec O)
		{
			al.Add(O);
		}

		public Object Print(iTextSharp.text.Document Dokument, BaseFont bf, int Poradi, string CisloOdstavce)
		{
		
			// Only &amp; is decoded; any other entity stays as written.
			text = text.Replace("&amp;", "&");

			iTextSharp.text.Font font;

		    // Convert.ToInt32 rounds to the nearest whole size, to even on a tie, so a FontSize of
		    // 10.5 gives a size 10 font while the leading below still uses 10.5.
		    if (Convert.IsDBNull(FontSize))
            {
                font = new iTextSharp.text.Font(bf, 11);
            }
            else
            {
                font = new iTextSharp.text.Font(bf, Convert.ToInt32(FontSize));
            }

			// The branches amount to OR-ing the style of each set flag; with all three flags false
			// no style is set and the font keeps its default.
			if(Bold && UnderLine && Italic)
				font.SetStyle(iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE | iTextSharp.text.Font.ITALIC); 
			else if(Bold && UnderLine && !Italic)
				font.SetStyle(iTextSharp.text.Font.BOLD | iTextSharp.text.Font.UNDERLINE); 
			else if(Bold && Italic && !UnderLine)
				font.SetStyle(iTextSharp.text.Font.BOLD | iTextSharp.text.Font.ITALIC); 
			else if(UnderLine && Italic && !Bold) 
				font.SetStyle(iTextSharp.text.Font.ITALIC | iTextSharp.text.Font.UNDERLINE); 
			else if(Bold && !Italic && !UnderLine)
				font.SetStyle(iTextSharp.text.Font.BOLD);
			else if(Italic && !Bold && !UnderLine) 
				font.SetStyle(iTextSharp.text.Font.ITALIC); 
			else if(UnderLine && !Bold && !Italic) 
				font.SetStyle(iTextSharp.text.Font.UNDERLINE);

			if(parametry!=null)
			{
				// Replacements run one after another on the growing result, so a value that
				// contains a later key is itself replaced.
				foreach(string s in parametry)
				{
					text = text.Replace(s,parametry[s]);
				}
			}


			iTextSharp.text.Phrase phrase;
			// Only opening tags are checked, in upper or lower case; this branch wins over the □
			// branch, so when both are present the squares are not converted here.
			if (text.IndexOf("<B>") != -1 || text.IndexOf("<I>") != -1 || text.IndexOf("<U>") != -1 ||
				text.IndexOf("<b>") != -1 || text.IndexOf("<i>") != -1 || text.IndexOf("<u>") != -1)
            {
                phrase = PDFDokument.GetPhraseWithBoldText(text, bf, FontSize, Bold, Italic, UnderLine);
            }
			else if (text.IndexOf("□") > -1)
			{
				phrase = new iTextSharp.text.Phrase();
				#region Zakruzlkovane
				string tmp = text;
				// The path comes from Util.GetFontPath (a setting), so the font must exist there on the server.
				iTextSharp.text.pdf.BaseFont bfSymbols = iTextSharp.text.pdf.BaseFont.CreateFont(Util.GetFontPath("wingding.ttf"), 
					"Identity-H", false);
				// Symbols use the full text size, default 11.
				float f = 11;
				if(!Convert.IsDBNull(FontSize))
					f = float.Parse(FontSize.ToString());
				iTextSharp.text.Font fontSymbols = new iTextSharp.text.Font(bfSymbols, f);

				int index; 
				// Each pass emits the text before the next □ in the normal font, then one
				// Wingdings character in its place, so "A□B□" gives A, symbol, B, symbol and
				// leaves nothing trailing.
				while((index = tmp.IndexOf("□")) > -1)
				{
					string tmp2 = tmp.Substring(0, index);
					if(tmp2.Length > 0)
					{
						iTextSharp.text.Chunk ch1 = new Chunk(tmp2, font);
						phrase.Add(ch1);
					}
					iTextSharp.text.Chunk ch = new Chunk("p", fontSymbols);
					phrase.Add(ch);

					if(index + 1 < tmp.Length)
						tmp = tmp.Substring(index + 1);
					else
						tmp = string.Empty;
				}
				// Text after the last □ is kept in the normal font.
				if(tmp.Length > 0)
				{
					iTextSharp.text.Chunk ch = new Chunk(tmp, font);
					phrase.Add(ch);
				}
				#endregion
			}
			else
			 phrase = new iTextSharp.text.Phrase(text, font);

				

			// Zadne yields a Paragraph indented by ParagraphIndent steps, e.g. an indent of 2
			// gives 2 × BaseLeftIndent; every other style yields a ListItem.
			if(cislovani == CislovaniOdstavce.Zadne)
			{
				iTextSharp.text.Paragraph p1 = new iTextSharp.text.Paragraph();
				p1.Add(phrase);

				// Leading defaults to 10 here but to 11 for list items below.
				if (Convert.IsDBNull(FontSize))
					p1.SetLeading(10, PDFDokument.BaseLeadingMultiplier);
				else
				{
					float f = float.Parse(FontSize.ToString());
					p1.SetLeading(f, PDFDokument.BaseLeadingMultiplier);
				}

				p1.Alignment = Alignment;
				// SpacingAfter counts units of BaseSpaceAfter, not points.
				p1.SpacingAfter = SpacingAfter * PDFDokument.BaseSpaceAfter;
				p1.IndentationLeft=ParagraphIndent * PDFDokument.BaseLeftIndent;
				return p1;
			}
			else
			{
				iTextSharp.text.ListItem li = new iTextSharp.text.ListItem(phrase);
				// Jinak nacisluju dle nakladenych atributu (to abychom meli stejny odstavec v ruzne casti "listu")
				if(cislovani == CislovaniOdstavce.Ctverec)
                {
                    // The Ctverec bullet is drawn at half the text size: FontSize 12 gives 6, and
                    // DBNull gives 5.
                    iTextSharp.text.pdf.BaseFont bfSymbols = iTextSharp.text.pdf.BaseFont.CreateFont(Util.GetFontPath("wingding.ttf"),
                        "Identity-H", false);
                    float f = 5;
                    if (!Convert.IsDBNull(FontSize))
                        f = float.Parse(FontSize.ToString()) / 2;
					iTextSharp.text.Font fontSymbols = new iTextSharp.text.Font(bfSymbols, f);
                    li.ListSymbol = new iTextSharp.text.Chunk("n", fontSymbols);
                }
                else if (cislovani == CislovaniOdstavce.PrazdnyCtverec)
                {
                    // Uses the same Wingdings character and size as the □ replacement above.
                    iTextSharp.text.pdf.BaseFont bfSymbols = iTextSharp.text.pdf.BaseFont.CreateFont(Util.GetFontPath("wingding.ttf"),
                        "Identity-H", false);
                    float f = 11;
                    if (!Convert.IsDBNull(FontSize))
                        f = float.Parse(FontSize.ToString());
                    iTextSharp.text.Font fontSymbols = new iTextSharp.text.Font(bfSymbols, f);
                    li.ListSymbol = new iTextSharp.text.Chunk("p", fontSymbols);
                }
                else if (cislovani == CislovaniOdstavce.Cislo)
                {
                    // Cislo takes its label exactly as the caller passes it; Poradi plays no part
                    // here.
                    li.ListSymbol = new iTextSharp.text.Chunk(CisloOdstavce);
                }
                else
                {
                    // The label is built from the style, the level and Poradi; a DBNull level
                    // makes Convert.ToInt32 throw InvalidCastException.
                    li.ListSymbol = new iTextSharp.text.Chunk(PDFDokument.CisloOdstavce(cislovani, Convert.ToInt32(ParagraphNumLevel), Poradi));
                }
                if (Convert.IsDBNull(FontSize))
                    li.SetLeading(11, PDFDokument.BaseLeadingMultiplier);
                else
                {
                    float f = float.Parse(FontSize.ToString());
                    li.SetLeading(f, PDFDokument.BaseLeadingMultiplier);
                }
                li.Alignment = Alignment;
				// List items get one fixed BaseLeftIndent whatever ParagraphIndent holds.
				li.IndentationLeft = PDFDokument.BaseLeftIndent;
				li.SpacingAfter = SpacingAfter * PDFDokument.BaseSpaceAfter;
				return li;
			}
		}

	}
}
