using System;
using System.Web;
using NORSATIX.Privivel.Common.WordUtility;
using NORSATIX.Isor.Common.ExcelUtility;

namespace NORSATIX.Isor.Common.Pdf
{
	public class Util
	{
		/// <summary>
		/// Path of a font file the PDF uses: the appSetting "PdfFont:" + file name where one is set,
		/// else the file in the Windows fonts folder.
		/// </summary>
		public static string GetFontPath(string fileName)
		{
			return System.Configuration.ConfigurationManager.AppSettings["PdfFont:" + fileName]
				?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "..", "fonts", fileName);
		}

		public static string GetImagePath(string filename)
		{

            // ApplicationPath is "/" at the site root but has no trailing slash under a virtual
            // directory, so the separator is added only when it is missing.
            if (HttpContext.Current.Request.ApplicationPath[HttpContext.Current.Request.ApplicationPath.Length - 1].Equals('/'))
            {
                return HttpContext.Current.Request.ApplicationPath + "images/" + System.Threading.Thread.CurrentThread.CurrentUICulture.Name + "/" + filename;
            }
            else
            {
                return HttpContext.Current.Request.ApplicationPath + "/images/" + System.Threading.Thread.CurrentThread.CurrentUICulture.Name + "/" + filename;
            }
        }

	}
}
