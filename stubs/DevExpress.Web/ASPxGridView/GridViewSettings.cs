// Stand-in for the DevExpress.Web.ASPxGridView settings, styles, row event arguments and the data-item template container.
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxGridView
{
    public enum GridViewPagerMode
    {
        ShowAllRecords
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewTextSettings
    {
        public string EmptyDataRow { get; set; } = "No data to display";
    }

    /// <summary>The stand-in always shows every row.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewPagerSettings
    {
        /// <summary>
        /// ShowAllRecords is the only mode here and the default, while the real enum also has
        /// ShowPager, which is the real default.
        /// </summary>
        public GridViewPagerMode Mode { get; set; } = GridViewPagerMode.ShowAllRecords;
    }

    /// <summary>The stand-in does not sort; AllowSort is kept for the markup.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ASPxGridViewBehaviorSettings
    {
        public bool AllowSort { get; set; } = true;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GridViewStyles
    {
        private readonly AppearanceStyle header = new AppearanceStyle();
        private readonly AppearanceStyle row = new AppearanceStyle();
        private readonly AppearanceStyle alternatingRow = new AppearanceStyle();

        public bool EnableDefaultAppearance { get; set; } = true;

        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Header { get { return header; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle Row { get { return row; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle AlternatingRow { get { return alternatingRow; } }
    }

    /// <summary>One data row of the grid (a table row that finds the controls of its template cells by id).</summary>
    public class GridViewTableDataRow : TableRow, INamingContainer
    {
        internal GridViewTableDataRow(int visibleIndex)
        {
            VisibleIndex = visibleIndex;
        }

        public int VisibleIndex { get; private set; }

        public override Control FindControl(string id)
        {
            Control found = base.FindControl(id);
            if (found != null)
                return found;
            foreach (TableCell cell in Cells)
                foreach (Control c in cell.Controls)
                {
                    found = c.FindControl(id);
                    if (found != null)
                        return found;
                }
            return null;
        }
    }

    /// <summary>
    /// Lacks the RowType and KeyValue properties of the real event arguments, and every row passed
    /// here is a data row.
    /// </summary>
    public class ASPxGridViewTableRowEventArgs : EventArgs
    {
        private readonly ASPxGridView grid;

        internal ASPxGridViewTableRowEventArgs(ASPxGridView grid, GridViewTableDataRow row)
        {
            this.grid = grid;
            Row = row;
        }

        public TableRow Row { get; private set; }

        public int VisibleIndex
        {
            get { return ((GridViewTableDataRow)Row).VisibleIndex; }
        }

        /// <summary>The row's value of a data field (null for a field the grid did not keep).</summary>
        public object GetValue(string fieldName)
        {
            return grid.GetRowValues(VisibleIndex, fieldName);
        }
    }

    public delegate void ASPxGridViewTableRowEventHandler(object sender, ASPxGridViewTableRowEventArgs e);

    /// <summary>Holds a DataItemTemplate of one cell; Container in the template's binding expressions.</summary>
    public class GridViewDataItemTemplateContainer : Control, INamingContainer, IDataItemContainer
    {
        internal GridViewDataItemTemplateContainer(ASPxGridView grid, int visibleIndex, object dataItem)
        {
            Grid = grid;
            VisibleIndex = visibleIndex;
            DataItem = dataItem;
        }

        public ASPxGridView Grid { get; private set; }
        public int VisibleIndex { get; private set; }
        public object DataItem { get; private set; }

        public object KeyValue
        {
            get { return Grid.GetRowKey(VisibleIndex); }
        }

        int IDataItemContainer.DataItemIndex
        {
            get { return VisibleIndex; }
        }

        int IDataItemContainer.DisplayIndex
        {
            get { return VisibleIndex; }
        }
    }
}
