/*
 * Grid data column that adds nothing to the DevExpress base column.
 */
using System.Web.UI;
using DevExpress.Web.ASPxGridView;

namespace NORSATIX.Isor.Web.UI.Controls
{
	public class GridViewDataColumn : DevExpress.Web.ASPxGridView.GridViewDataColumn
	{
		public GridViewDataColumn() : base()
		{
		}
	}
}
