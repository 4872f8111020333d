// Stand-in for the DevExpress.Web.ASPxEditors list editors ASPxComboBox and ASPxListBox: a <select> / check list bound to data, whose items and selection survive postbacks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    /// <summary>Fills list items from a data source by TextField/ValueField.</summary>
    internal static class ListDataBinder
    {
        /// <summary>
        /// The combo box and list box render plain HTML select and check-box lists whose option
        /// values are item indexes. They bind only through DataSource, whose rows replace all
        /// items, with the row itself used when TextField or ValueField is empty. The DevExpress
        /// editors also bind through DataSourceID and run their own client-side objects.
        /// </summary>
        public static void Fill(ListEditItemCollection items, object dataSource, string textField, string valueField)
        {
            items.Clear();
            IEnumerable data = dataSource is IListSource ? ((IListSource)dataSource).GetList() : dataSource as IEnumerable;
            if (data == null)
                return;
            foreach (object row in data)
            {
                object text = string.IsNullOrEmpty(textField) ? row : DataBinder.GetPropertyValue(row, textField);
                object value = string.IsNullOrEmpty(valueField) ? text : DataBinder.GetPropertyValue(row, valueField);
                items.Add(Convert.ToString(text), value is DBNull ? null : value);
            }
        }
    }

    /// <summary>A text editor with a drop-down button.</summary>
    public abstract class ASPxDropDownEditBase : ASPxTextBoxBase
    {
        private readonly DropDownButton dropDownButton = new DropDownButton();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DropDownButton DropDownButton
        {
            get { return dropDownButton; }
        }

        [DefaultValue(true)]
        public bool AllowUserInput
        {
            get { return ViewState["AllowUserInput"] == null || (bool)ViewState["AllowUserInput"]; }
            set { ViewState["AllowUserInput"] = value; }
        }

        protected override object SaveViewState()
        {
            ViewState["DropDownButtonVisible"] = dropDownButton.Visible;
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            if (ViewState["DropDownButtonVisible"] != null)
                dropDownButton.Visible = (bool)ViewState["DropDownButtonVisible"];
        }

        /// <summary>Editable in the browser: not read-only, enabled and with its drop-down button shown.</summary>
        protected bool IsDropDownEditable
        {
            get { return IsEditable && dropDownButton.Visible; }
        }

        protected void RenderReadOnlyText(HtmlTextWriter writer, string text)
        {
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, text);
            if (!ClientEnabled && IsEnabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DropDownButton
    {
        public bool Visible { get; set; } = true;
    }

    /// <summary>
    /// No client object is published for the combo box, so its ClientInstanceName has no effect in
    /// the browser, where the DevExpress combo box exposes one.
    /// </summary>
    public class ASPxComboBox : ASPxDropDownEditBase
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection { SingleSelection = true };

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListEditItemCollection Items
        {
            get { return items; }
        }

        public string TextField
        {
            get { return (string)ViewState["TextField"] ?? string.Empty; }
            set { ViewState["TextField"] = value; }
        }

        public string ValueField
        {
            get { return (string)ViewState["ValueField"] ?? string.Empty; }
            set { ViewState["ValueField"] = value; }
        }

        public virtual object DataSource { get; set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < items.Count; i++)
                    if (items[i].Selected)
                        return i;
                return -1;
            }
            set
            {
                foreach (ListEditItem item in items)
                    item.Selected = false;
                if (value >= 0 && value < items.Count)
                    items[value].Selected = true;
            }
        }

        public ListEditItem SelectedItem
        {
            get
            {
                int index = SelectedIndex;
                return index < 0 ? null : items[index];
            }
            set { SelectedIndex = value == null ? -1 : items.IndexOf(value); }
        }

        /// <summary>The selected item's value; setting it selects the item with that value (none when no item has it).</summary>
        public override object Value
        {
            get { return SelectedItem == null ? null : SelectedItem.Value; }
            set { SelectedItem = value == null ? null : items.FindByValue(value); }
        }

        public override string Text
        {
            get { return SelectedItem == null ? string.Empty : SelectedItem.Text; }
            set { SelectedItem = items.FindByText(value); }
        }

        protected override string DefaultCssClass
        {
            get { return "dxeButtonEdit"; }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource != null)
                ListDataBinder.Fill(items, DataSource, TextField, ValueField);
            DataBindChildren();
        }

        protected override bool LoadPostValue(string posted)
        {
            int index;
            if (!int.TryParse(posted, out index) || index == SelectedIndex)
                return false;
            SelectedIndex = index;
            return true;
        }

        protected override void RaiseValueChanged()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), items.SaveState());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = savedState as Pair;
            if (pair == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(pair.First);
            items.LoadState(pair.Second);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!IsDropDownEditable)
            {
                RenderReadOnlyText(writer, Text);
                return;
            }
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            string postBack = GetAutoPostBackScript();
            if (postBack != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, postBack);
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            int selected = SelectedIndex;
            if (selected < 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "-1");
                writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.RenderEndTag();
            }
            for (int i = 0; i < items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                if (i == selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(items[i].Text ?? string.Empty);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }

    public class ASPxListBox : ASPxEdit, IPostBackDataHandler
    {
        private readonly ListEditItemCollection items = new ListEditItemCollection { SingleSelection = true };
        private readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListEditItemCollection Items
        {
            get { return items; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditClientSideEvents ClientSideEvents
        {
            get { return clientSideEvents; }
        }

        public string TextField
        {
            get { return (string)ViewState["TextField"] ?? string.Empty; }
            set { ViewState["TextField"] = value; }
        }

        public string ValueField
        {
            get { return (string)ViewState["ValueField"] ?? string.Empty; }
            set { ViewState["ValueField"] = value; }
        }

        public ListEditSelectionMode SelectionMode
        {
            get { return ViewState["SelectionMode"] != null ? (ListEditSelectionMode)ViewState["SelectionMode"] : ListEditSelectionMode.Single; }
            set
            {
                ViewState["SelectionMode"] = value;
                items.SingleSelection = value == ListEditSelectionMode.Single;
            }
        }

        public object DataSource { get; set; }

        public event EventHandler SelectedIndexChanged;

        public List<ListEditItem> SelectedItems
        {
            get
            {
                List<ListEditItem> selected = new List<ListEditItem>();
                foreach (ListEditItem item in items)
                    if (item.Selected)
                        selected.Add(item);
                return selected;
            }
        }

        public List<object> SelectedValues
        {
            get
            {
                List<object> values = new List<object>();
                foreach (ListEditItem item in SelectedItems)
                    values.Add(item.Value);
                return values;
            }
        }

        public ListEditItem SelectedItem
        {
            get
            {
                List<ListEditItem> selected = SelectedItems;
                return selected.Count == 0 ? null : selected[0];
            }
        }

        public override object Value
        {
            get { return SelectedItem == null ? null : SelectedItem.Value; }
            set
            {
                foreach (ListEditItem item in items)
                    item.Selected = false;
                ListEditItem found = value == null ? null : items.FindByValue(value);
                if (found != null)
                    found.Selected = true;
            }
        }

        protected override string DefaultCssClass
        {
            get { return "dxeListBox"; }
        }

        public override void DataBind()
        {
            OnDataBinding(EventArgs.Empty);
            if (DataSource != null)
                ListDataBinder.Fill(items, DataSource, TextField, ValueField);
            DataBindChildren();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Unchecked boxes post nothing, so the list asks for its post data every time.
            if (Page != null && IsEditable)
                Page.RegisterRequiresPostBack(this);
            // Of the client-side events only SelectedIndexChanged reaches the browser; it gets an
            // argument with just index and isSelected.
            RegisterStartupScript(string.Format("dxStub.listBox({{id:'{0}',names:[{1},'{0}'],changed:{2}}});",
                ClientID, DxScripts.Js(ClientInstanceName), DxScripts.Js(clientSideEvents.SelectedIndexChanged)));
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            if (!IsEditable)
                return false;
            HashSet<int> posted = new HashSet<int>();
            string[] values = postCollection.GetValues(postDataKey);
            if (values != null)
                foreach (string v in values)
                {
                    int index;
                    if (int.TryParse(v, out index))
                        posted.Add(index);
                }
            bool changed = false;
            for (int i = 0; i < items.Count; i++)
            {
                bool selected = posted.Contains(i);
                if (items[i].Selected != selected)
                {
                    changed = true;
                    items[i].Selected = selected;
                }
            }
            return changed;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, EventArgs.Empty);
        }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), items.SaveState());
        }

        protected override void LoadViewState(object savedState)
        {
            Pair pair = savedState as Pair;
            if (pair == null)
            {
                base.LoadViewState(savedState);
                return;
            }
            base.LoadViewState(pair.First);
            items.SingleSelection = SelectionMode == ListEditSelectionMode.Single;
            items.LoadState(pair.Second);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            bool editable = IsEditable;
            string postBack = GetAutoPostBackScript();
            if (SelectionMode == ListEditSelectionMode.CheckColumn)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    writer.RenderBeginTag(HtmlTextWriterTag.Label);
                    writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                    writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
                    writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                    writer.AddAttribute("data-value", Convert.ToString(items[i].Value));
                    if (items[i].Selected)
                        writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                    if (!editable)
                        writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
                    if (postBack != null)
                        writer.AddAttribute(HtmlTextWriterAttribute.Onclick, postBack);
                    writer.RenderBeginTag(HtmlTextWriterTag.Input);
                    writer.RenderEndTag();
                    writer.WriteEncodedText(items[i].Text ?? string.Empty);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                }
                return;
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            // The visible rows come only from the item count, clamped to 2 to 10 (3 items give 3
            // rows, 25 give 10), and the select always fills the width. The DevExpress list box is
            // sized by its own properties instead.
            writer.AddAttribute(HtmlTextWriterAttribute.Size, Math.Max(2, Math.Min(items.Count, 10)).ToString());
            writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
            if (SelectionMode == ListEditSelectionMode.Multiple)
                writer.AddAttribute(HtmlTextWriterAttribute.Multiple, "multiple");
            if (!editable)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (postBack != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, postBack);
            writer.RenderBeginTag(HtmlTextWriterTag.Select);
            for (int i = 0; i < items.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Value, i.ToString());
                writer.AddAttribute("data-value", Convert.ToString(items[i].Value));
                if (items[i].Selected)
                    writer.AddAttribute(HtmlTextWriterAttribute.Selected, "selected");
                writer.RenderBeginTag(HtmlTextWriterTag.Option);
                writer.WriteEncodedText(items[i].Text ?? string.Empty);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
