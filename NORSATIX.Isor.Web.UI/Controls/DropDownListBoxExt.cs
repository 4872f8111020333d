/*
 * Multi-select drop-down whose drop-down window holds a check-column list box supplied by
 * InnerListBoxTemplate; the editor's text shows the selected items' texts joined by ';'. Data
 * source, text field and value field are forwarded from this control to the inner list box, which
 * rebinds from the parent's DataSource on its Init. On load a client script is registered that
 * keeps the text and the checked items in step. That script can treat the first item as "select
 * all" and can click a given button after each change. Selected values travel as Int64 lists in
 * both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
  public class DropDownListBoxExt : ASPxDropDownEdit, IExtendedControl
  {
    /// <summary>
    /// Wraps OnChangeButtonID into script that clicks that element 10 ms later; for ID "btnGo" the
    /// inserted text is setTimeout(function(){ document.getElementById('btnGo').click(); }, 10);
    /// </summary>
    private const string BUTTON_CLICK1 = "setTimeout(function(){ document.getElementById('";
    private const string BUTTON_CLICK2 = "').click(); }, 10);";

    /// <summary>
    /// checkComboBox and checkListBox are the client instance names set in OnLoad and
    /// InstantiateIn, and OnLoad replaces #COMBO_ID# and #BUTTON_CLICK#. SynchronizeListBoxValues
    /// re-checks items from the text and then rewrites the text, so unknown entries vanish: "A;X"
    /// with no item "X" becomes "A". UpdateText also clears the red background the server sets when
    /// requested values were missing.
    /// </summary>
    private const string CLIENT_SCRIPT = 
    @"    var textSeparator = ';';

			function OnDropDownListBoxSelectionChanged(listBox, args) {
				UpdateText();
				#BUTTON_CLICK#
			}

			function UpdateText() {
				var selectedItems = checkListBox.GetSelectedItems();
				checkComboBox.SetText(GetSelectedItemsText(selectedItems));
				try {
					document.getElementById('#COMBO_ID#').style.backgroundColor = '';
					document.getElementById('#COMBO_ID#_I').style.backgroundColor = '';
				}
				catch (e) { }
			}

			function SynchronizeListBoxValues(dropDown, args) {
				checkListBox.UnselectAll();
				var texts = dropDown.GetText().split(textSeparator);
				var values = GetValuesByTexts(texts);
				checkListBox.SelectValues(values);
				UpdateText(); // for remove non-existing texts
				
			}

			function GetSelectedItemsText(items) {
				var texts = [];
				for (var i = 0; i < items.length; i++)
					texts.push(items[i].text);
				return texts.join(textSeparator);
			}

			function GetValuesByTexts(texts) {
				var actualValues = [];
				var item;
				for (var i = 0; i < texts.length; i++) {
					item = checkListBox.FindItemByText(texts[i]);
					if (item != null)
						actualValues.push(item.value);
				}
				return actualValues;
			}";

    /// <summary>
    /// Variant where list item 0 is a select-all entry, which the bound data must supply first.
    /// Toggling item 0 checks or unchecks every item. With 1 + 4 items, item 0 unchecked and 4
    /// checked, IsAllSelected compares 4 with 5 − 1 and checks item 0. Item 0's text is left out of
    /// the displayed text.
    /// </summary>
    private const string CLIENT_SCRIPT_ALL =
    @"    var textSeparator = ';';

			function OnDropDownListBoxSelectionChanged(listBox, args) {
				if (args.index == 0)
					args.isSelected ? listBox.SelectAll() : listBox.UnselectAll();
				UpdateSelectAllItemState();
				UpdateText();
				#BUTTON_CLICK#
			}

			function UpdateSelectAllItemState() {
				IsAllSelected() ? checkListBox.SelectIndices([0]) : checkListBox.UnselectIndices([0]);
			}

			function IsAllSelected() {
				var selectedDataItemCount = checkListBox.GetItemCount() - (checkListBox.GetItem(0).selected ? 0 : 1);
				return checkListBox.GetSelectedItems().length == selectedDataItemCount;
			}

			function UpdateText() {
				var selectedItems = checkListBox.GetSelectedItems();
				checkComboBox.SetText(GetSelectedItemsText(selectedItems));
				try {
					document.getElementById('#COMBO_ID#').style.backgroundColor = '';
					document.getElementById('#COMBO_ID#_I').style.backgroundColor = '';
				}
				catch (e) { }
			}

			function SynchronizeListBoxValues(dropDown, args) {
				checkListBox.UnselectAll();
				var texts = dropDown.GetText().split(textSeparator);
				var values = GetValuesByTexts(texts);
				checkListBox.SelectValues(values);
				UpdateSelectAllItemState();
				UpdateText(); // for remove non-existing texts
				
			}

			function GetSelectedItemsText(items) {
				var texts = [];
				for (var i = 0; i < items.length; i++)
					if (items[i].index != 0)
						texts.push(items[i].text);
				return texts.join(textSeparator);
			}

			function GetValuesByTexts(texts) {
				var actualValues = [];
				var item;
				for (var i = 0; i < texts.length; i++) {
					item = checkListBox.FindItemByText(texts[i]);
					if (item != null)
						actualValues.push(item.value);
				}
				return actualValues;
			}";

    public DropDownListBoxExt()
    {
      // With AllowUserInput off, the text changes only through the list box and the client script.
      ListBoxInternal = new InnerListBoxTemplate(this);
      AllowUserInput = false;
    }

    protected override void BeforeRender()
    {
      base.BeforeRender();
    }

    /// <summary>
    /// Reads the drop-down window template back as InnerListBoxTemplate; any other template
    /// assigned there makes the cast throw.
    /// </summary>
    protected InnerListBoxTemplate ListBoxInternal {
      get {
        if (DropDownWindowTemplate != null)
          return (InnerListBoxTemplate)DropDownWindowTemplate;
        return null;
      }
      set {
        DropDownWindowTemplate = value;
      }
    }

    protected bool ReadOnlyInternal {
      get {
        return (this.ViewState["ReadOnlyInternal"] != null && (bool)this.ViewState["ReadOnlyInternal"]);
      }
      set {
        this.ViewState["ReadOnlyInternal"] = value;
      }
    }

    protected object DataSourceInternal {
      get {
        return (this.ViewState["DataSourceInternal"]);
      }
      set {
        this.ViewState["DataSourceInternal"] = value;
      }
    }

    protected void SetReadOnlyMode() {
      base.ReadOnly = true;
      base.CssPostfix = "readonly";
      base.ClientEnabled = false;
      base.DropDownButton.Visible = false;
    }

    protected void SetEditableMode() {
      base.ClientEnabled = true;
      base.ReadOnly = false;
      base.CssPostfix = "edit";
      base.DropDownButton.Visible = true;
    }

    public new bool ReadOnly
    {
      get
      {
        return ReadOnlyInternal;
      }
      set
      {
        ReadOnlyInternal = value;
      }
    }

    /// <summary>
    /// The getter never returns null: with no template or no selection it gives a new empty list.
    /// The setter needs the template to exist.
    /// </summary>
    public List<Int64> SelectedValues
    {
      get
      {
        if ((ListBoxInternal != null) && (ListBoxInternal.SelectedValues != null))
          return ListBoxInternal.SelectedValues;
        return new List<long>();
      }
      set
      {
        ListBoxInternal.SelectedValues = value;
      }
    }

    /// <summary>
    /// Keeps the data source in view state and passes it to the list box; the template reads it
    /// back through parent.DataSource when the list box initialises.
    /// </summary>
    public override object DataSource {
      get {
        return DataSourceInternal;
      }
      set {
        DataSourceInternal = value;
        ListBoxInternal.DataSource = value;
      }
    }

    public String DataTextField {
      get {
        return this.ViewState["DataTextField"].ToString();
      }
      set {
        this.ViewState["DataTextField"] = value;
        this.ListBoxInternal.DataTextField = value;
      }
    }

    public String DataValueField {
      get {
        return this.ViewState["DataValueField"].ToString();
      }
      set {
        this.ViewState["DataValueField"] = value;
        this.ListBoxInternal.DataValueField = value;
      }
    }

    public String OnChangeButtonID 
    { 
      get {
        if (this.ViewState["OnChangeButtonID"] != null)
          return this.ViewState["OnChangeButtonID"].ToString();
        return string.Empty;
      } 
      set {
        this.ViewState["OnChangeButtonID"] = value;
      } 
    }

    public bool WithAllSelect
    {
      get
      {
        return ((bool)(this.ViewState["WithAllSelect"] ?? false));
      }
      set
      {
        this.ViewState["WithAllSelect"] = value;
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      
      string script = WithAllSelect ? CLIENT_SCRIPT_ALL : CLIENT_SCRIPT;

      // The block is registered under a fixed key for the page type, so ASP.NET keeps only the
      // first registration on a page. The script and the client names checkComboBox and
      // checkListBox therefore serve one instance per page.
      Page.ClientScript.RegisterClientScriptBlock(Page.GetType(), "DropDownListBox_ClientScript", script.Replace("#COMBO_ID#", this.ClientID).Replace("#BUTTON_CLICK#", string.IsNullOrEmpty(OnChangeButtonID) ? string.Empty : BUTTON_CLICK1 + OnChangeButtonID + BUTTON_CLICK2), true); 

      // Opening the drop-down and any text change both re-run SynchronizeListBoxValues, so the
      // checks follow the current text.
      ClientSideEvents.TextChanged = "SynchronizeListBoxValues";
      ClientSideEvents.DropDown = "SynchronizeListBoxValues";
      ClientInstanceName = "checkComboBox";
    }

    public override void DataBind()
    {
      base.DataBind();
      ListBoxInternal.DataBind();
    }

    protected override void OnPreRender(EventArgs e)
    {
      Extensions.RegisterDxCss(this);
      base.OnPreRender(e);
    }

    public class InnerListBoxTemplate : ITemplate
    {
      private ASPxListBox listBox;
      private DropDownListBoxExt parent;

      public InnerListBoxTemplate(DropDownListBoxExt parentControl)
      {
        parent = parentControl;
        listBox = new ASPxListBox();
        listBox.Width = Unit.Percentage(100);
      }

      public void OnLoad(EventArgs e)
      {
        listBox.DataBind();
      }

      public string DataTextField
      {
        set
        {
          listBox.TextField = value;
        }
      }

      public string DataValueField
      {
        set
        {
          listBox.ValueField = value;
        }
      }

      public object DataSource
      {
        get { return parent.DataSource; }
        set
        {
          listBox.DataSource = value;
        }
      }

      public void DataBind()
      {
        listBox.DataBind();
      }

      /// <summary>
      /// The getter converts each selected item's value with Convert.ToInt64, so item values must
      /// be numeric. The setter only checks items, never unchecks them, and skips items with an
      /// empty value. It paints the parent red when fewer items matched than values were given: {3,
      /// 7, 9} against items 3 and 7 gives i = 2 &lt; 3, and {3, 3} also counts as one missing.
      /// </summary>
      public List<Int64> SelectedValues
      {
        get
        {
          if ((listBox != null) && (listBox.SelectedValues != null))
          {
            List<Int64> retVal = new List<long>();
            foreach (ListEditItem item in listBox.SelectedItems)
            {
              retVal.Add(Convert.ToInt64(item.Value));              
            }
            return retVal;
          }
          return new List<long>();
        }
        set
        {
          int i = 0;
          foreach (ListEditItem item in listBox.Items)
          {
            if (!string.IsNullOrEmpty(item.Value.ToString()) && (value.Contains(Convert.ToInt64(item.Value))))
            {
              item.Selected = true;
              i++;
            }
          }
          if (value.Count > i)
          {
            parent.BackColor = Color.Red;
          }
        }
      }

      /// <summary>
      /// Runs when the drop-down window is built; the registered script refers to the fixed client
      /// name checkListBox and to the SelectedIndexChanged handler.
      /// </summary>
      public void InstantiateIn(Control container)
      {
        listBox.SelectionMode = ListEditSelectionMode.CheckColumn;

        listBox.ClientSideEvents.SelectedIndexChanged = "OnDropDownListBoxSelectionChanged";
        listBox.ClientInstanceName = "checkListBox";
        listBox.Height = Unit.Pixel(300);
        listBox.Init += new EventHandler(listBox_Init);
        container.Controls.Add(listBox);
      }

      protected void listBox_Init(object sender, EventArgs e)
      {
        listBox.DataSource = DataSource;
        listBox.DataBind();
      }
    }
  }
}
