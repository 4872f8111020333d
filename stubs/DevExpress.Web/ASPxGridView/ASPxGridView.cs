// Stand-in for DevExpress.Web.ASPxGridView.ASPxGridView: an HTML table of the bound rows with the declared columns; rows and added columns are kept in view state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxGridView
{
    /// <summary>
    /// Renders one plain table with every bound row and no paging, sorting, filtering, grouping or
    /// editing, whereas the real ASPxGridView pages its rows, ten per page by default, and offers
    /// those features.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : ASPxWebControl, INamingContainer
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private readonly ASPxGridViewTextSettings settingsText = new ASPxGridViewTextSettings();
        private readonly ASPxGridViewPagerSettings settingsPager = new ASPxGridViewPagerSettings();
        private readonly ASPxGridViewBehaviorSettings settingsBehavior = new ASPxGridViewBehaviorSettings();
        private readonly GridViewStyles styles = new GridViewStyles();

        /// <summary>Names of the kept fields and the rows' values of them (simple values only).</summary>
        private string[] fieldNames;
        private List<object[]> rows;
        /// <summary>Number of columns declared in the markup; the ones added later are kept in view state.</summary>
        private int declaredColumns = -1;

        public ASPxGridView()
            : base(HtmlTextWriterTag.Table)
        {
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewColumnCollection Columns { get { return columns; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewTextSettings SettingsText { get { return settingsText; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewPagerSettings SettingsPager { get { return settingsPager; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ASPxGridViewBehaviorSettings SettingsBehavior { get { return settingsBehavior; } }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewStyles Styles { get { return styles; } }

        [DefaultValue("")]
        public string KeyFieldName
        {
            get { return (string)ViewState["KeyFieldName"] ?? string.Empty; }
            set { ViewState["KeyFieldName"] = value; }
        }

        [Browsable(false)]
        public object DataSource { get; set; }

        public event ASPxGridViewTableRowEventHandler HtmlRowPrepared;

        public int VisibleRowCount
        {
            get { return rows == null ? 0 : rows.Count; }
        }

        #region data

        public override void DataBind()
        {
            // Rows come only from the DataSource object, while the real grid can also bind through
            // DataSourceID, which this method does not look at.
            OnDataBinding(EventArgs.Empty);
            List<object> items = ReadData();
            CreateRows(items);
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                || type == typeof(Guid) || type == typeof(TimeSpan);
        }

        /// <summary>Reads the data source into the row cache and returns its items.</summary>
        private List<object> ReadData()
        {
            List<object> items = new List<object>();
            rows = new List<object[]>();
            fieldNames = new string[0];
            IEnumerable data = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IEnumerable;
            if (data == null || DataSource is string)
                return items;
            PropertyDescriptor[] props = null;
            foreach (object item in data)
            {
                if (props == null)
                {
                    List<PropertyDescriptor> simple = new List<PropertyDescriptor>();
                    foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(item))
                        if (IsSimple(pd.PropertyType))
                            simple.Add(pd);
                    props = simple.ToArray();
                    fieldNames = Array.ConvertAll(props, p => p.Name);
                }
                object[] values = new object[props.Length];
                for (int i = 0; i < props.Length; i++)
                {
                    object v = props[i].GetValue(item);
                    values[i] = v is DBNull ? null : v;
                }
                rows.Add(values);
                items.Add(item);
            }
            return items;
        }

        /// <summary>The value of a field in a row; null when the field is not kept.</summary>
        public object GetRowValues(int visibleIndex, string fieldName)
        {
            // This takes a single field name, whereas the real GetRowValues takes a params list of
            // names and returns an object[] when several are given.
            if (rows == null || visibleIndex < 0 || visibleIndex >= rows.Count || fieldName == null)
                return null;
            int field = Array.IndexOf(fieldNames, fieldName);
            return field < 0 ? null : rows[visibleIndex][field];
        }

        public object GetRowKey(int visibleIndex)
        {
            return GetRowValues(visibleIndex, KeyFieldName);
        }

        /// <summary>The named values of the row with the key: one value for one name, else an object[]; null when no row has the key.</summary>
        public object GetRowValuesByKeyValue(object keyValue, params string[] fieldNames)
        {
            for (int i = 0; i < VisibleRowCount; i++)
            {
                object key = GetRowKey(i);
                if (object.Equals(key, keyValue) || (key != null && keyValue != null && Convert.ToString(key) == Convert.ToString(keyValue)))
                {
                    if (fieldNames.Length == 1)
                        return GetRowValues(i, fieldNames[0]);
                    object[] values = new object[fieldNames.Length];
                    for (int f = 0; f < fieldNames.Length; f++)
                        values[f] = GetRowValues(i, fieldNames[f]);
                    return values;
                }
            }
            return null;
        }

        #endregion

        #region columns

        private static void AddLeaves(GridViewColumnCollection cols, List<GridViewColumn> leaves)
        {
            foreach (GridViewColumn c in cols)
            {
                GridViewBandColumn band = c as GridViewBandColumn;
                if (band != null)
                    AddLeaves(band.Columns, leaves);
                else
                    leaves.Add(c);
            }
        }

        private List<GridViewColumn> LeafColumns()
        {
            List<GridViewColumn> leaves = new List<GridViewColumn>();
            AddLeaves(columns, leaves);
            return leaves;
        }

        private static bool IsShown(GridViewColumn c)
        {
            if (!c.Visible)
                return false;
            GridViewBandColumn band = c as GridViewBandColumn;
            if (band == null)
                return true;
            foreach (GridViewColumn child in band.Columns)
                if (IsShown(child))
                    return true;
            return false;
        }

        private static int Depth(GridViewColumnCollection cols)
        {
            int depth = 0;
            foreach (GridViewColumn c in cols)
            {
                if (!IsShown(c))
                    continue;
                GridViewBandColumn band = c as GridViewBandColumn;
                depth = Math.Max(depth, band == null ? 1 : 1 + Depth(band.Columns));
            }
            return depth;
        }

        private static int LeafCount(GridViewColumn c)
        {
            GridViewBandColumn band = c as GridViewBandColumn;
            if (band == null)
                return IsShown(c) ? 1 : 0;
            int count = 0;
            foreach (GridViewColumn child in band.Columns)
                count += LeafCount(child);
            return count;
        }

        #endregion

        #region rows

        /// <summary>Builds one row control per kept row; with the data items the template cells are bound.</summary>
        private void CreateRows(List<object> items)
        {
            Controls.Clear();
            if (items != null)
                ClearChildViewState();
            if (rows == null)
                return;
            List<GridViewColumn> leaves = LeafColumns();
            for (int i = 0; i < rows.Count; i++)
            {
                GridViewTableDataRow row = new GridViewTableDataRow(i);
                Controls.Add(row);
                foreach (GridViewColumn column in leaves)
                {
                    TableCell cell = new TableCell();
                    row.Cells.Add(cell);
                    GridViewDataColumn dataColumn = column as GridViewDataColumn;
                    if (dataColumn != null && dataColumn.DataItemTemplate != null)
                    {
                        GridViewDataItemTemplateContainer container = new GridViewDataItemTemplateContainer(this, i, items == null ? null : items[i]);
                        cell.Controls.Add(container);
                        dataColumn.DataItemTemplate.InstantiateIn(container);
                        if (items != null)
                            container.DataBind();
                    }
                }
            }
            ChildControlsCreated = true;
        }

        protected override void CreateChildControls()
        {
            CreateRows(null);
        }

        protected override void TrackViewState()
        {
            declaredColumns = columns.Count;
            base.TrackViewState();
        }

        protected override object SaveViewState()
        {
            List<string> added = new List<string>();
            for (int i = Math.Max(0, declaredColumns); i < columns.Count; i++)
            {
                GridViewDataColumn c = columns[i] as GridViewDataColumn;
                if (c != null)
                {
                    added.Add(c.FieldName);
                    added.Add(c.Caption);
                }
            }
            return new object[] { base.SaveViewState(), added.ToArray(), fieldNames, rows == null ? null : rows.ToArray() };
        }

        protected override void LoadViewState(object savedState)
        {
            object[] state = savedState as object[];
            if (state == null || state.Length != 4)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(state[0]);
            string[] added = (string[])state[1];
            for (int i = 0; i + 1 < added.Length; i += 2)
                columns.Add(new GridViewDataColumn(added[i], added[i + 1]));
            fieldNames = (string[])state[2];
            object[] saved = (object[])state[3];
            rows = saved == null ? null : new List<object[]>(Array.ConvertAll(saved, r => (object[])r));
            CreateRows(null);
        }

        #endregion

        #region render

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            if (HtmlRowPrepared != null)
                foreach (Control c in Controls)
                {
                    GridViewTableDataRow row = c as GridViewTableDataRow;
                    if (row != null)
                        HtmlRowPrepared(this, new ASPxGridViewTableRowEventArgs(this, row));
                }
        }

        protected override string DefaultCssClass
        {
            get { return EnableDefaultAppearance && styles.EnableDefaultAppearance ? "dxgvControl" : null; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "2");
            writer.AddAttribute(HtmlTextWriterAttribute.Border, "1");
            writer.AddStyleAttribute("border-collapse", "collapse");
        }

        private void RenderHeaderCells(HtmlTextWriter writer, GridViewColumnCollection cols, int level, int target, int depth)
        {
            foreach (GridViewColumn c in cols)
            {
                if (!IsShown(c))
                    continue;
                GridViewBandColumn band = c as GridViewBandColumn;
                if (level == target)
                {
                    if (band != null)
                        writer.AddAttribute(HtmlTextWriterAttribute.Colspan, LeafCount(band).ToString());
                    else if (depth - level > 1)
                        writer.AddAttribute(HtmlTextWriterAttribute.Rowspan, (depth - level).ToString());
                    styles.Header.AddTo(writer, null);
                    if (!c.Width.IsEmpty)
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Width, c.Width.ToString());
                    writer.RenderBeginTag(HtmlTextWriterTag.Th);
                    writer.WriteEncodedText(c.HeaderText);
                    writer.RenderEndTag();
                }
                else if (band != null)
                    RenderHeaderCells(writer, band.Columns, level + 1, target, depth);
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            int depth = Depth(columns);
            for (int level = 0; level < depth; level++)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                RenderHeaderCells(writer, columns, 0, level, depth);
                writer.RenderEndTag();
            }

            List<GridViewColumn> leaves = LeafColumns();
            if (VisibleRowCount == 0)
            {
                int shown = 0;
                foreach (GridViewColumn c in leaves)
                    if (IsShown(c)) shown++;
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxgvEmptyDataRow");
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Math.Max(1, shown).ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Td);
                writer.WriteEncodedText(settingsText.EmptyDataRow ?? string.Empty);
                writer.RenderEndTag();
                writer.RenderEndTag();
                return;
            }

            foreach (Control c in Controls)
            {
                GridViewTableDataRow row = c as GridViewTableDataRow;
                if (row == null)
                    continue;
                AppearanceStyle rowStyle = row.VisibleIndex % 2 == 1 && !string.IsNullOrEmpty(styles.AlternatingRow.CssClass) ? styles.AlternatingRow : styles.Row;
                row.CssClass = rowStyle.CssClass;
                for (int i = 0; i < leaves.Count && i < row.Cells.Count; i++)
                {
                    TableCell cell = row.Cells[i];
                    GridViewColumn column = leaves[i];
                    cell.Visible = IsShown(column);
                    GridViewDataColumn dataColumn = column as GridViewDataColumn;
                    if (dataColumn != null && dataColumn.DataItemTemplate == null)
                        cell.Text = dataColumn.GetCellHtml(GetRowValues(row.VisibleIndex, dataColumn.FieldName));
                }
                row.RenderControl(writer);
            }
        }

        #endregion
    }
}
