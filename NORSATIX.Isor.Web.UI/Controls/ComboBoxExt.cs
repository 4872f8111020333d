/*
 * Extends the DevExpress combo box with a "NULL" sentinel item that reads back as null. It also
 * adds typed accessors for the selected value, view-state flags for required validation and a
 * read-only mode applied at render time. Setting ReadOnly only stores a flag. OnPreRender then
 * applies read-only or editable styling, chosen by that flag or by the Mode of a parent control
 * found through IExtendedControl. BooleanValue, LongValue, IntegerValue and TextValue all go
 * through SelectedValueInternal, which maps between null and the sentinel item.
 */
using System;
using System.ComponentModel;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
  public class ComboBoxExt : ASPxComboBox, IExtendedControl
  {
    /// <summary>
    /// Value of the list item that stands for "nothing selected"; SelectedValueInternal reads it as
    /// null and selects it when given null.
    /// </summary>
    public const string NON_SELECTED_VALUE = "NULL";

    #region Data members
    protected bool ReadOnlyInternal {
      get {
        return (this.ViewState["ReadOnlyInternal"] != null && (bool)this.ViewState["ReadOnlyInternal"]);
      } set {
        this.ViewState["ReadOnlyInternal"] = value;
      }
    }
    #endregion

    /// <summary>
    /// The getter returns null both when nothing is selected and when the sentinel item is
    /// selected. The setter selects the item that matches the value, or the sentinel item for null.
    /// If no item matches, the current selection stays as it was.
    /// </summary>
    protected object SelectedValueInternal {
      get {
        if (this.SelectedItem == null) return null;
        object retVal = this.SelectedItem.Value;
        if (retVal.Equals(NON_SELECTED_VALUE))
          return null;
        return retVal;
      } set
      {
        // to avoid exception
        if (this.Items.Count == 0) return;

        object find = value;
        if (find == null || (value.Equals(NON_SELECTED_VALUE))) find = NON_SELECTED_VALUE;

        ListEditItem item = this.Items.FindByValue(find);
        if (item != null)
          item.Selected = true;
      }
    }

    [DefaultValue(false)]
    public bool EnableNonSelectedItem {
      get {
         return (this.ViewState["EnableNonSelectedItem"] != null && (bool)this.ViewState["EnableNonSelectedItem"]);
       }
       set { 
         this.ViewState["EnableNonSelectedItem"] = value; 
       }
    }

    #region Extended control members
    [
    DefaultValue(null),
    Category("ISOR extends")
    ]
    public String RequiredGroup {
      get {
        String retVal = ((string)this.ViewState["RequiredGroup"]);
        if (retVal != null)
          return retVal;
        return null;
      }
      set { this.ViewState["RequiredGroup"] = value; }
    }

    [
    DefaultValue(false),
    Category("ISOR extends")
    ]
    public Boolean Required {
      get { return (this.ViewState["Required"] != null) && ((bool)this.ViewState["Required"]); }
      set { this.ViewState["Required"] = value; }
    }
    #endregion

    #region ReadOnly Support

    /// <summary>
    /// Hides the base ReadOnly and only records the flag in view state; the editor is switched to
    /// read-only in OnPreRender, so setting this after PreRender has no effect on the current
    /// request.
    /// </summary>
    public new bool ReadOnly {
      get {
        return ReadOnlyInternal;        
      } set { 
        ReadOnlyInternal = value; 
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
    #endregion

    #region Data type adapters
    public Boolean? BooleanValue {
      get {
        Boolean retVal;
        // Parses the selected value's text, so a value whose text is not "True" or "False" gives
        // null rather than an error.
        if ((SelectedValueInternal != null) && Boolean.TryParse(SelectedValueInternal.ToString(), out retVal))
          return retVal;
        return null;
      } set {
        SelectedValueInternal = value; 
      }
    }

    public Int64? LongValue {
      get {
        Int64 retVal;
        if ((SelectedValueInternal != null) && Int64.TryParse(SelectedValueInternal.ToString(), out retVal))
          return retVal;
        return null;
      } set {
        SelectedValueInternal = value;
      }
    }

    public Int32? IntegerValue {
      get {
        Int32 retVal;
        if ((SelectedValueInternal != null) && Int32.TryParse(SelectedValueInternal.ToString(), out retVal))
          return retVal;
        return null; 
      } set {
        SelectedValueInternal = value;  
      }
    }

    public String TextValue {
      get {
        if (SelectedValueInternal != null)
          return SelectedValueInternal.ToString();
        return null;
      } set {
        SelectedValueInternal = value; 
      }
    }
    #endregion

    #region Render method support
    protected override void OnPreRender(EventArgs e)
    {
      Extensions.RegisterDxCss(this);
      // The control's own ReadOnly flag wins. Only when it is false does a parent mode control
      // decide, and if none is found the base settings are left as they are.
      if (this.ReadOnlyInternal)
      {
        SetReadOnlyMode();
      }
      else
      {
        IChangeableModeControl c = (this as IExtendedControl).FindParentModeControl(this);
        if (c != null)
        {
          switch (c.Mode)
          {
            case ControlMode.ReadOnly:
              SetReadOnlyMode();
              break;
            case ControlMode.Editable:
              SetEditableMode();
              break;
          }
        }
      }
      base.OnPreRender(e);
    }
    #endregion
  }
}
