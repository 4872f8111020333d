using System;
using System.Web;
using NORSATIX.Isor.Common.WordUtility;
using NORSATIX.Isor.Common.ExcelUtility;

namespace NORSATIX.Isor.Common.Pdf
{
	public class Util
	{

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
