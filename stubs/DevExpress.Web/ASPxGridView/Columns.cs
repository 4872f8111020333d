// Stand-in for the DevExpress.Web.ASPxGridView columns (data, text, date and band columns) and their collection.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace DevExpress.Web.ASPxGridView
{
    [ParseChildren(true), PersistChildren(false)]
    public abstract class GridViewColumn
    {
        private readonly AppearanceStyle headerStyle = new AppearanceStyle();
        private readonly AppearanceStyle cellStyle = new AppearanceStyle();

        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>Kept for the markup; columns show in the order they are declared/added.</summary>
        public int VisibleIndex { get; set; } = -1;
        public Unit Width { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceStyle HeaderStyle
        {
            get { return headerStyle; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceStyle CellStyle
        {
            get { return cellStyle; }
        }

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

        internal virtual string DisplayFormat
        {
            get { return null; }
        }

        internal override string HeaderText
        {
            get { return Caption ?? FieldName ?? string.Empty; }
        }

        /// <summary>HTML of a cell without a template.</summary>
        internal string GetCellHtml(object value)
        {
            string text = ASPxTextEdit.FormatValue(value, DisplayFormat);
            return text.Length == 0 ? "&nbsp;" : System.Web.HttpUtility.HtmlEncode(text);
        }
    }

    public class GridViewDataTextColumn : GridViewDataColumn
    {
        private readonly TextBoxProperties properties = new TextBoxProperties();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextBoxProperties PropertiesTextEdit
        {
            get { return properties; }
        }

        internal override string DisplayFormat
        {
            get { return properties.DisplayFormatString; }
        }
    }

    public class GridViewDataDateColumn : GridViewDataColumn
    {
        private readonly DateEditProperties properties = new DateEditProperties();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DateEditProperties PropertiesDateEdit
        {
            get { return properties; }
        }

        internal override string DisplayFormat
        {
            get { return string.IsNullOrEmpty(properties.DisplayFormatString) ? "d" : properties.DisplayFormatString; }
        }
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
