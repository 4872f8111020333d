/*
 * Page break element: Print makes the iTextSharp document start a new page.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Web;

namespace NORSATIX.Isor.Common.Pdf
{
	public class Zlom
	{

		public void Print(iTextSharp.text.Document Dokument)
		{
			Dokument.NewPage();
		}
	}
}
