// Stand-in for the DevExpress.Web.ASPxEditors list items (ListEditItem, ListEditItemCollection, ListEditSelectionMode) of the combo and list boxes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.ASPxEditors
{
    public enum ListEditSelectionMode
    {
        Single,
        Multiple,
        CheckColumn
    }

    public class ListEditItem
    {
        private bool selected;

        public ListEditItem()
        {
        }

        public ListEditItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        [TypeConverter(typeof(StringConverter))]
        public object Value { get; set; }

        /// <summary>Selecting an item of a single-selection list deselects the others.</summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                if (value && Collection != null && Collection.SingleSelection)
                {
                    foreach (ListEditItem other in Collection)
                        if (other != this)
                            other.selected = false;
                }
            }
        }

        internal ListEditItemCollection Collection { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ListEditItemCollection : Collection<ListEditItem>
    {
        internal bool SingleSelection { get; set; }

        public ListEditItem Add(string text, object value)
        {
            ListEditItem item = new ListEditItem(text, value);
            Add(item);
            return item;
        }

        /// <summary>The first item whose value equals the given one, compared as text when the types differ (1L finds "1").</summary>
        public ListEditItem FindByValue(object value)
        {
            foreach (ListEditItem item in this)
                if (object.Equals(item.Value, value))
                    return item;
            string text = value == null ? null : Convert.ToString(value);
            foreach (ListEditItem item in this)
                if (item.Value != null && text != null && Convert.ToString(item.Value) == text)
                    return item;
            return null;
        }

        public ListEditItem FindByText(string text)
        {
            foreach (ListEditItem item in this)
                if (item.Text == text)
                    return item;
            return null;
        }

        protected override void InsertItem(int index, ListEditItem item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, ListEditItem item)
        {
            item.Collection = this;
            base.SetItem(index, item);
        }

        internal object SaveState()
        {
            object[] state = new object[Count * 3];
            for (int i = 0; i < Count; i++)
            {
                state[i * 3] = this[i].Text;
                state[i * 3 + 1] = this[i].Value;
                state[i * 3 + 2] = this[i].Selected;
            }
            return state;
        }

        internal void LoadState(object saved)
        {
            object[] state = saved as object[];
            if (state == null)
                return;
            Clear();
            for (int i = 0; i + 2 < state.Length; i += 3)
            {
                ListEditItem item = Add((string)state[i], state[i + 1]);
                item.Selected = (bool)state[i + 2];
            }
        }
    }

    /// <summary>Names of client functions called as f(sender, args) on the editors' browser events.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditClientSideEvents
    {
        /// <summary>
        /// Only three client events are kept here, while the real editors' client-side events also
        /// include others, such as GotFocus, LostFocus and ValueChanged.
        /// </summary>
        public string TextChanged { get; set; }
        public string SelectedIndexChanged { get; set; }
        public string DropDown { get; set; }
    }
}
