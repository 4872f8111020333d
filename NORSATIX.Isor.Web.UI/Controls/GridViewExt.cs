/*
 * Grid preset: built-in appearance off, CSS classes on rows, alternating rows and header, sorting
 * off, and all records on one page. Markup attributes are applied after the constructor and can
 * override these.
 */
using System.Web.UI;
using DevExpress.Utils;
using DevExpress.Web.ASPxGridView;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class GridViewExt : ASPxGridView
	{
		public GridViewExt() : base()
		{
			
			//http://www.aspsnippets.com/Articles/ASPxGridView-Tips-and-Tricks.aspx
			this.Styles.EnableDefaultAppearance = false;
			this.Styles.AlternatingRow.CssClass = "gridaltitem";
			this.Styles.Row.CssClass = "griditem";
			this.Styles.Header.CssClass = "gridheader";
			this.CssClass = "gridcontrol";
			this.Styles.Header.Wrap = DefaultBoolean.True;
			this.SettingsBehavior.AllowSort = false;
			this.SettingsPager.Mode = GridViewPagerMode.ShowAllRecords;
		}


	}
}
