/*
 * Drop-down bound by default to Id and DisplayField, with an optional placeholder first item whose
 * value is NON_SELECTED_VALUE, typed long, int and bool views of the selected value, an id-to-code
 * dictionary, a one-item mode, and per-item tooltips read from a data source property. A value set
 * while the list has no items is kept in cachedSelectedValue and applied after data binding
 * through PerformDataBindingInternal. At render time the list turns into a read-only text input
 * when ReadOnly is set or the parent mode control is read-only. View state is a Pair of the base
 * state and the code dictionary.
 */
using System.Collections.Generic;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedDropDownList : DropDownList, IExtendedControl
    {
        /// <summary>
        /// Placeholder value; the typed getters treat it, in any letter case, the same as no
        /// selection.
        /// </summary>
        public const string NON_SELECTED_VALUE = "NULL";
        /// <summary>
        /// Survives postbacks through the Pair built in SaveViewState; nothing in this class adds
        /// entries.
        /// </summary>
        Dictionary<long, string> codeDictionary;
        /// <summary>
        /// Selected value waiting for items to exist; set by SelectedValueInternal and DataBind and
        /// applied in PerformDataBindingInternal.
        /// </summary>
        string cachedSelectedValue;

        /// <summary>
        /// Runs after the base constructor, so it clears the 100% width and "editablefield" class
        /// that DropDownList sets; EditableCssClass supplies a class again at render time.
        /// </summary>
        public ExtendedDropDownList()
        {
            Width = Unit.Empty;
            DataValueField = "Id";
            DataTextField = "DisplayField";
            CssClass = string.Empty;
        }

        /// <summary>
        /// Name of a data item property whose value becomes the item tooltip in OnPreRender.
        /// </summary>
        public string DataTooltipField
        {
            get
            {
                if (this.ViewState["DataTooltipField"] != null)
                {
                    return ((string)this.ViewState["DataTooltipField"]);
                }
                return null;
            }

            set
            {
                this.ViewState["DataTooltipField"] = value;
            }
        }

        [DefaultValue(null)]
        public string CommandArgument
        {
            get
            {
                if (this.ViewState["CommandArgument"] != null)
                {
                    return ((string)this.ViewState["CommandArgument"]);
                }
                return null;
            }

            set
            {
                this.ViewState["CommandArgument"] = value;
            }
        }
        [DefaultValue(null)]
        public string CommandArgument2
        {
            get
            {
                if (this.ViewState["CommandArgument2"] != null)
                {
                    return ((string)this.ViewState["CommandArgument2"]);
                }

                else
                {
                    return null;
                }
            }

            set
            {
                this.ViewState["CommandArgument2"] = value;
            }
        }
        [DefaultValue(null)]
        public string CommandArgumentSpecial
        {
            get
            {
                if (this.ViewState["CommandArgumentSpecial"] != null)
                {
                    return ((string)this.ViewState["CommandArgumentSpecial"]);
                }

                else
                {
                    return null;
                }
            }

            set
            {
                this.ViewState["CommandArgumentSpecial"] = value;
            }
        }

        public string ReadOnlyCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["ReadOnlyCssClass"];
                // The default applies only while unset; setting an empty string lets RenderControl
                // fall back to CssClass.
                return cssClass ?? "readonlyfield fix-1";
            }
            set { this.ViewState["ReadOnlyCssClass"] = value; }
        }
        public bool IsOneSelectedItemSet
        {
            get { return this.ViewState["IsOneSelectedItemSet"] != null && (bool)this.ViewState["IsOneSelectedItemSet"]; }
            set { this.ViewState["IsOneSelectedItemSet"] = value; }
        }
        public string EditableCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["EditableCssClass"];
                // Replaces CssClass just before an editable render, so a CssClass set by the page
                // is overwritten unless this is set to an empty string.
                return cssClass ?? "editablefield fix-1";
            }
            set { this.ViewState["EditableCssClass"] = value; }
        }
        /// <summary>
        /// Set by the code overloads of SetOneSelectedItem and read first by SelectedCode.
        /// </summary>
        protected string OneSelectedCode
        {
            get
            {
                string s = (string)this.ViewState["OneSelectedCode"];
                return s ?? string.Empty;
            }
            set { this.ViewState["OneSelectedCode"] = value; }
        }
        [DefaultValue(false)]
        public bool UseCodeDictionary
        {
            get { return this.ViewState["UseCodeDictionary"] != null && (bool)this.ViewState["UseCodeDictionary"]; }
            set { this.ViewState["UseCodeDictionary"] = value; }
        }
        [DefaultValue(false)]
        public bool EnableNonSelectedItem
        {
            get { return this.ViewState["EnableNonSelectedItem"] != null && (bool)this.ViewState["EnableNonSelectedItem"]; }
            set { this.ViewState["EnableNonSelectedItem"] = value; }
        }
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return this.ViewState["ReadOnly"] != null && (bool)this.ViewState["ReadOnly"]; }
            set { this.ViewState["ReadOnly"] = value; }
        }
        public ValueStyle ValueStyle
        {
            get { return this.ViewState["ValueStyle"] != null ? (ValueStyle)this.ViewState["ValueStyle"] : ValueStyle.Text; }
            set { this.ViewState["ValueStyle"] = value; }
        }

        /// <summary>
        /// Returns null while UseCodeDictionary is off and creates the dictionary on first use
        /// otherwise, so SelectedCode can call TryGetValue on it without a null check.
        /// </summary>
        public Dictionary<long, string> CodeDictionary
        {
            get
            {
                if (!UseCodeDictionary)
                    return null;

                if (codeDictionary == null)
                    codeDictionary = new Dictionary<long, string>();
                return codeDictionary;
            }
        }


        protected override void LoadViewState(object savedState)
        {
            // A state that is not a Pair is handed to the base unchanged, so state saved without
            // the wrapper still loads.
            Pair pair = savedState as Pair;
            if (pair != null)
            {
                base.LoadViewState(pair.First);
                codeDictionary = (Dictionary<long, string>)pair.Second;
            }
            else
                base.LoadViewState(savedState);
        }

        protected override object SaveViewState()
        {
            // The Pair is returned even when the dictionary is null; First holds the
            // attribute-carrying array built by DropDownList.
            return new Pair()
            {
                First = base.SaveViewState(),
                Second = codeDictionary
            };
        }

        protected override void OnDataBound(EventArgs e)
        {
            base.OnDataBound(e);
            // Runs after the items are bound, so the placeholder lands at index 0 on each data
            // bind.
            if (EnableNonSelectedItem)
                AddNonSelectedItem();
        }
        protected override void OnPreRender(EventArgs e)
        {
            // The base sets each title to the item text first, so the property values below
            // replace those titles.
            base.OnPreRender(e);
            // DataSource is set only on the request that binds data, so tooltips are read only
            // then and are carried on by the item-attribute view state in DropDownList.
            if (!string.IsNullOrEmpty(DataTooltipField) && DataSource != null)
            {
                // The placeholder at index 0 shifts data items by one: with it, the first data
                // item maps to Items[1].
                int i = EnableNonSelectedItem ? 1 : 0;
                System.Collections.IEnumerable source = DataSource is System.ComponentModel.IListSource
                    ? ((System.ComponentModel.IListSource)DataSource).GetList()
                    : DataSource as System.Collections.IEnumerable;
                // A null data item or one without the property keeps its text title but still
                // advances i, so later items stay aligned; a null property value removes the
                // title.
                foreach (object item in source)
                {
                    System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(item);
                    System.ComponentModel.PropertyDescriptor propertyDescriptor = properties.Find(DataTooltipField, true);
                    if (propertyDescriptor != null && item != null)
                    {
                        Items[i].Attributes.Remove("title");
                        object o = propertyDescriptor.GetValue(item);
                        if (o != null)
                            Items[i].Attributes.Add("title", o.ToString() );
                    }
                    i++;
                }
            }
        }


        public override void RenderControl(HtmlTextWriter writer)
        {
            // The own ReadOnly flag or a parent in ReadOnly mode gives the read-only form; a
            // parent in Editable mode does not clear a set ReadOnly.
            bool readonlyFlag = this.ReadOnly;
            var modeControl = this.FindParentModeControl();
            if (modeControl != null)
                if (modeControl.Mode == ControlMode.ReadOnly)
                    readonlyFlag = true;

            if (readonlyFlag)
            {
                // An invisible control writes nothing, and the early return keeps the select
                // markup out in either case.
                if (Visible)
                {
                    // The input keeps the list's ClientID, so client code looking up that id finds
                    // the text field; no name attribute is written, so the browser posts nothing
                    // from it.
                    writer.WriteBeginTag("input");
                    writer.WriteAttribute("type", "text");
                    writer.WriteAttribute("readonly", "readonly");
                    writer.WriteAttribute("id", ClientID);
                    // ReadOnlyCssClass wins, with CssClass as the fallback when it is empty.
                    if (!string.IsNullOrEmpty(ReadOnlyCssClass) ||
                        !string.IsNullOrEmpty(CssClass))
                        writer.WriteAttribute("class", string.IsNullOrEmpty(ReadOnlyCssClass) ? CssClass : ReadOnlyCssClass);
                    // The third argument HTML-encodes the item text.
                    if (SelectedItem != null)
                        writer.WriteAttribute("value", SelectedItem.Text, true);
                    // Width goes into Style, which is written as the style attribute just below.
                    if (Width != Unit.Empty)
                        Style.Add(HtmlTextWriterStyle.Width, Width.ToString());
                    if (!string.IsNullOrEmpty(Style.Value))
                        writer.WriteAttribute("style", Style.Value);
                    writer.Write(">");
                }
                return;
            }
            if (!String.IsNullOrEmpty(EditableCssClass))
                CssClass = EditableCssClass;

            base.RenderControl(writer);
        }
        /// <summary>
        /// Inserts at index 0, so the placeholder comes before the items already in the list.
        /// </summary>
        protected void AddNonSelectedItem(string name, string value)
        {
            var item = new ListItem(name, value);
            Items.Insert(0, item);
        }
        protected void AddNonSelectedItem(string name)
        {
            var item = new ListItem(name, NON_SELECTED_VALUE);
            Items.Insert(0, item);
        }
        public void AddNonSelectedItem()
        {
            AddNonSelectedItem(string.Empty, NON_SELECTED_VALUE);
        }
        /// <summary>
        /// item.Selected is set before ClearSelection, but ClearSelection only touches items
        /// already in the list, so the new item stays selected; existing items are kept and
        /// OneSelectedCode is not changed. For example id 7 adds value "7" and a null id adds
        /// "NULL".
        /// </summary>
        public void SetOneSelectedItem(string text, long? id)
        {
            var item = new ListItem(text, !id.HasValue ?
                NON_SELECTED_VALUE : id.ToString());
            item.Selected = true;
            ClearSelection();
            Items.Add(item);
        }
        public void SetOneSelectedItem(string text)
        {
            // Replaces all items with one selected item whose value defaults to its text, and
            // clears any code so SelectedCode falls back to the dictionary.
            Items.Clear();
            var item = new ListItem(text);
            item.Selected = true;
            Items.Add(item);
            OneSelectedCode = null;
        }
        public void SetOneSelectedItem(string text, string code)
        {
            // The stored code makes SelectedCode return it no matter which id is selected.
            Items.Clear();
            var item = new ListItem(text, code);
            item.Selected = true;
            Items.Add(item);
            OneSelectedCode = code;
        }
        /// <summary>
        /// Извлекает строковое представление объекта и дальше вызывает
        /// SetOneSelectedItem(string text)
        /// </summary>
        public void SetOneSelectedItem(object o)
        {
            // A null object leaves the list unchanged.
            if (o != null)
            {
                SetOneSelectedItem(o.ToString());
            }
        }

        public long? SelectedLongValue
        {
            get
            {
                // For example "42" gives 42, "NULL" or "null" gives null, and "abc" or a number
                // past the long range gives null from TryParse.
                if (string.IsNullOrEmpty(SelectedValueInternal) ||
                    SelectedValueInternal.Equals(NON_SELECTED_VALUE, StringComparison.InvariantCultureIgnoreCase))
                    return null;
                long result;
                if (long.TryParse(SelectedValueInternal, out result))
                    return result;
                return null;
            }
            set
            {
                // Assigning null selects nothing; a value with no matching item is only cached, as
                // SelectedValueInternal shows.
                if (value.HasValue)
                    SelectedValueInternal = value.Value.ToString();
                else
                    SelectedValueInternal = null;
            }
        }
        /// <summary>
        /// если контрол не видим, то возвращается не выбраное значение
        /// </summary>
        public long? SelectedLongValueByVisibility
        {
            get
            {
                // Control.Visible also reads false when a parent is hidden, so a list inside a
                // hidden panel reads as null.
                if (!Visible)
                    return null;
                return SelectedLongValue;
            }
        }
        public int? SelectedIntValue
        {
            get
            {
                // Same rules as SelectedLongValue but with the int range, so "3000000000" parses
                // as a long yet gives null here.
                if (string.IsNullOrEmpty(SelectedValueInternal) ||
                    SelectedValueInternal.Equals(NON_SELECTED_VALUE, StringComparison.InvariantCultureIgnoreCase))
                    return null;
                int result;
                if (int.TryParse(SelectedValueInternal, out result))
                    return result;
                return null;
            }
            set
            {
                if (value.HasValue)
                    SelectedValueInternal = value.Value.ToString();
                else
                    SelectedValueInternal = null;
            }
        }
        /// <summary>
        /// если контрол не видим, то возвращается не выбраное значение
        /// </summary>
        public int? SelectedIntValueByVisibility
        {
            get
            {
                if (!Visible)
                    return null;
                return SelectedIntValue;
            }
        }
        public bool SelectedBoolValue
        {
            get
            {
                // Only "1" is true; "0", "NULL", an empty string and null all give false.
                if (SelectedValueInternal == "1")
                    return true;
                return false;
            }
            set
            {
                SelectedValueInternal = value ? "1" : "0";
            }
        }
        public bool? SelectedBoolValueNullable
        {
            get
            {
                if (SelectedValueInternal == "1")
                    return true;
                else if (SelectedValueInternal == "0")
                    return false;
                return null;
            }
            set
            {
                // Null selects the placeholder when the list has one, since its value is
                // NON_SELECTED_VALUE.
                if (value != null)
                    SelectedValueInternal = value.Value ? "1" : "0";
                else
                    SelectedValueInternal = NON_SELECTED_VALUE;
            }
        }
        /// <summary>
        /// если контрол не видим, то возвращается не выбраное значение
        /// </summary>
        public bool? SelectedBoolValueByVisibility
        {
            get
            {
                if (!Visible)
                    return null;
                return SelectedBoolValueNullable;
            }
        }
        /// <summary>
        /// A code from SetOneSelectedItem wins. Otherwise the code is looked up by the selected id.
        /// An id without a code gives an empty string.
        /// </summary>
        public string SelectedCode
        {
            get
            {
                if (!string.IsNullOrEmpty(OneSelectedCode))
                    return OneSelectedCode;
                if (UseCodeDictionary)
                {
                    long? id = SelectedLongValue;
                    if (id != null)
                    {
                        string code;
                        // CodeDictionary is not null here because UseCodeDictionary is on; a
                        // stored null code is treated like a missing one.
                        if (CodeDictionary.TryGetValue(id.Value, out code) && code != null)
                            return code;
                    }
                }
                return string.Empty;
            }
        }

        public override void DataBind()
        {
            // Empty and placeholder values are not cached, so a rebind does not try to restore
            // them; this compare is case-sensitive.
            if (!string.IsNullOrEmpty(SelectedValueInternal) &&
                !SelectedValueInternal.Equals(NON_SELECTED_VALUE))
            {
                cachedSelectedValue = SelectedValueInternal;
            }
            base.DataBind();
        }

        protected string SelectedValueInternal
        {
            get
            {
                // With EnableNonSelectedItem and items "NULL" and "5", index 0 gives null, index 1
                // gives "5", and no selection (-1) gives an empty string; without the placeholder
                // setting, index 0 returns its value as is.
                int index = SelectedIndex;
                if (EnableNonSelectedItem && index == 0)
                {
                    //выбран несущественный элемент
                    ListItem item = Items[index];
                    if (item != null && item.Value != NON_SELECTED_VALUE)
                        return item.Value;
                    return null;
                }
                else
                {
                    if (index >= 0)
                        return Items[index].Value;
                }
                return string.Empty;
            }
            set
            {
                // With no items yet the value is only cached, and PerformDataBindingInternal
                // applies it once binding creates items.
                if (Items.Count == 0)
                    cachedSelectedValue = value;
                else
                {
                    // An empty string outside the designer is looked up as an item value like any
                    // other.
                    if (value == null || (DesignMode && value.Length == 0))
                    {
                        cachedSelectedValue = null;
                        SelectedIndex = -1;
                        ClearSelection();
                    }
                    else
                    {
                        ListItem item = Items.FindByValue(value);
                        if (item != null)
                        {
                            ClearSelection();
                            item.Selected = true;
                        }
                        // The value is cached even when no item matches, so a later bind can still
                        // select it.
                        cachedSelectedValue = value;
                    }
                }
                return;
            }
        }

        public virtual void PerformDataBindingInternal()
        {
            // ClearSelection runs before the lookup, so a cached value with no matching item
            // leaves nothing selected.
            if (cachedSelectedValue != null)
            {
                ClearSelection();
                ListItem item = Items.FindByValue(cachedSelectedValue);
                if (item != null)
                    item.Selected = true;
            }
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);
            // Applies the cached value after the base OnDataBinding has run.
            PerformDataBindingInternal();
        }

        /// <summary>
        /// Hides the inherited SelectedValue, so code holding this type gets null for the
        /// placeholder, while code holding a base-type reference reads the raw item value.
        /// </summary>
        public new string SelectedValue
        {
            get { return SelectedValueInternal; }
            set { SelectedValueInternal = value; }
        }

        [DefaultValue(false)]
        public bool Required
        {
            get { return this.ViewState["Required"] != null && (bool)this.ViewState["Required"]; }
            set { this.ViewState["Required"] = value; }
        }
        [DefaultValue(null)]
        public string RequiredGroup
        {
            get
            {
                string requiredGroup = (string)this.ViewState["RequiredGroup"];
                return requiredGroup ?? null;
            }
            set { this.ViewState["RequiredGroup"] = value; }
        }
        public bool HasValue
        {
            get
            {
                // False only for null or NON_SELECTED_VALUE; an empty string from a list with no
                // selection counts as a value.
                return SelectedValue != null && SelectedValue != ExtendedDropDownList.NON_SELECTED_VALUE;
            }
        }
    }
}
