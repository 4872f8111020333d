/*
 * Holds one text string given at construction and has no rendering of its own.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace NORSATIX.Isor.Common.Pdf
{
	public class Znacka
	{
		public string text = string.Empty;

		public Znacka(string t)
		{
			this.text = t;
		}
	}
}
