/*
 * Extension methods that supply page-level resources to the custom controls: the two editor
 * stylesheets, and web-resource URLs resolved from the assembly of the control's runtime type.
 */
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public static class Extensions
	{
		/// <summary>
		/// Adds each stylesheet link to the header only when no CssInclude with its keyword exists
		/// yet, so many controls calling this in one request still give one link each. Needs a page
		/// whose Header is not null.
		/// </summary>
		public static void RegisterDxCss(this Control c)
		{
			var page = c.Page;
			var css_dx = page.Header.FindControls<CssInclude>().Where(x => x.Keyword == "DxControls_Editable").FirstOrDefault();
			if (css_dx == null)
			{
				css_dx = new CssInclude();
				css_dx.Keyword = "DxControls_Editable";
				css_dx.Href =
					page.ClientScript.GetWebResourceUrl(c.GetType(), "NORSATIX.Isor.Web.UI.Styles.DxControls_Editable.css");
				page.Header.AddControl(css_dx);
			}

			css_dx = page.Header.FindControls<CssInclude>().Where(x => x.Keyword == "DxControls_ReadOnly").FirstOrDefault();
			if (css_dx == null)
			{
				css_dx = new CssInclude();
				css_dx.Keyword = "DxControls_ReadOnly";
				css_dx.Href =
					page.ClientScript.GetWebResourceUrl(c.GetType(), "NORSATIX.Isor.Web.UI.Styles.DxControls_ReadOnly.css");
				page.Header.AddControl(css_dx);
			}
		}

		public static string GetResourceUrl(this Control c, string keyword)
		{
			var page = c.Page;
			return page.ClientScript.GetWebResourceUrl(c.GetType(), keyword);
		}

	}
}
