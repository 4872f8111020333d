using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
	/// <summary>
	/// GridView that can render a table with header and an empty-data row when the source has no
	/// rows.
	/// </summary>
	public class GridViewExtended : GridView
	{
		/// <summary>
		/// On when unset, since a missing ViewState entry reads as true.
		/// </summary>
		[Description("Enable or disable generating an empty table with headers if no data rows in source")]
		[DefaultValue("true")]
		[Category("Misc")]
		public bool ShowEmptyTable
		{
			get
			{
				object o = ViewState["ShowEmptyTable"];
				return o != null ? (bool)o : true;
			}
			set
			{
				ViewState["ShowEmptyTable"] = value;
			}
		}

		protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
		{
			int cnt = base.CreateChildControls(dataSource, dataBinding);
			// creating the table and the columns if 0 rows

			if (cnt == 0 && ShowEmptyTable)
			{
				Table table = CreateChildTable();
				table.ID = this.ID;

				// Clears what the base class produced so only the new table is shown.
				this.Controls.Clear();
				this.Controls.Add(table);

				//   prepare but do not create columns

				DataControlField[] AF;

				if (AutoGenerateColumns == true)
				{
					PagedDataSource pds = new PagedDataSource();
					pds.DataSource = dataSource;
					var TM = CreateColumns(pds, true);
					AF = new DataControlField[TM.Count];
					TM.CopyTo(AF, 0);
				}
				else
				{
					AF = new DataControlField[Columns.Count];
					Columns.CopyTo(AF, 0);
				}

				// generate the series of column headers as in createrow
				var rows = table.Rows;	// to create collection

				// Header row with indexes -1 because it is not tied to a data item.
				GridViewRow r = CreateRow(-1, -1, DataControlRowType.Header, DataControlRowState.Normal);

				this.InitializeRow(r, AF);

				r.CssClass = this.HeaderStyle.CssClass;

				// add to the table
				table.Rows.Add(r);

				// existin styles don't seem to apply to created rows

				r = new GridViewRow(-1, -1, DataControlRowType.DataRow, DataControlRowState.Normal);

				TableCell cell = new TableCell();
				cell.ColumnSpan = this.Columns.Count;
				cell.Width = Unit.Percentage(100);

				// The template takes precedence over EmptyDataText; with neither, the cell stays
				// empty.
				if (EmptyDataTemplate != null)
				{
					EmptyDataTemplate.InstantiateIn(cell);
				}
				else
				{
					if (!String.IsNullOrEmpty(EmptyDataText))
					{
						cell.Controls.Add(new LiteralControl(EmptyDataText));
					}
				}

				r.Cells.Add(cell);

				r.CssClass = this.RowStyle.CssClass;

				table.Rows.Add(r);

				table.CssClass = this.CssClass;
				// to the container for rnedering
				this.Controls.Add(table);
			}
			// Returns the base count, 0 when the empty table was built.
			return cnt;
		}




	}
}
