// Stand-in for the DevExpress.Web.ASPxGridView columns (data, text and band columns) and their collection.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView
{
    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridViewColumn
    {
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public Unit Width { get; set; }

        internal virtual string HeaderText
        {
            get { return Caption ?? string.Empty; }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn()
        {
        }

        public GridViewDataColumn(string fieldName)
        {
            FieldName = fieldName;
        }

        public GridViewDataColumn(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; set; }

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }

        internal override string HeaderText
        {
            get { return Caption ?? FieldName ?? string.Empty; }
        }

        /// <summary>HTML of a cell without a template.</summary>
        internal string GetCellHtml(object value)
        {
            string text = ASPxTextEdit.FormatValue(value, null);
            return text.Length == 0 ? "&nbsp;" : System.Web.HttpUtility.HtmlEncode(text);
        }
    }

    /// <summary>
    /// Adds nothing to the data column here, whereas the real text column has PropertiesTextEdit,
    /// whose DisplayFormatString formats its cells.
    /// </summary>
    public class GridViewDataTextColumn : GridViewDataColumn
    {
    }

    /// <summary>A header over the columns it holds.</summary>
    public class GridViewBandColumn : GridViewColumn
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridViewColumnCollection Columns
        {
            get { return columns; }
        }
    }

    public class GridViewColumnCollection : Collection<GridViewColumn>
    {
    }
}
