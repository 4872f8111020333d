/*
 * Radio button list that is read-only by its own ReadOnly flag or by the mode of a parent found
 * through FindParentModeControl, and unchanged at pre-render when neither applies. Read-only
 * disables every unselected item and puts a cancelling onclick on the list and on each item;
 * editable removes them only when the list still carries that exact onclick value.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedRadioButtonList : RadioButtonList, IExtendedControl
    {
        #region Ctor

        public ExtendedRadioButtonList()
        {
            // Full width by default; a width set in markup is applied after the constructor and
            // replaces it.
            Width = Unit.Percentage(100);
        }
        #endregion

        #region Public Props

        public string EditableCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["EditableCssClass"];
                return cssClass ?? string.Empty;
            }
            set { this.ViewState["EditableCssClass"] = value; }
        }
        public bool ReadOnly
        {
            get { return this.ViewState["ReadOnly"] != null && (bool)this.ViewState["ReadOnly"]; }
            set { this.ViewState["ReadOnly"] = value; }
        }
        public string ReadOnlyCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["ReadOnlyCssClass"];
                return cssClass ?? string.Empty;
            }
            set { this.ViewState["ReadOnlyCssClass"] = value; }
        }
        #endregion

        #region Overridden methods

        protected override void OnPreRender(EventArgs e)
        {
            if (ReadOnly)
                SetReadOnlyMode();
            else
            {
                IChangeableModeControl modeControl = this.FindParentModeControl();
                if (modeControl != null)
                {
                    switch (modeControl.Mode)
                    {
                        case ControlMode.Editable: SetEditableMode(); break;
                        case ControlMode.ReadOnly: SetReadOnlyMode(); break;
                    }
                }
            }
            base.OnPreRender(e);
        }
        protected virtual void SetReadOnlyMode()
        {
            // The selected item stays enabled so its value still posts back; the other items are
            // disabled so they cannot be chosen.
            this.Attributes.Add("onclick", "return false;");
            foreach (ListItem item in Items)
            {
                if (!item.Selected)
                    item.Enabled = false;
                item.Attributes.Add("onclick", "return false;");
            }
            // An empty ReadOnlyCssClass leaves the current CssClass.
            if (!string.IsNullOrEmpty(ReadOnlyCssClass))
                CssClass = ReadOnlyCssClass;
        }
        protected virtual void SetEditableMode()
        {
            // Undoes the read-only mode only where it was applied, so a handler of the page stays.
            if (this.Attributes["onclick"] == "return false;")
            {
                this.Attributes.Remove("onclick");
                foreach (ListItem item in Items)
                {
                    // Every item is enabled again, including any that were disabled before the
                    // list went read-only.
                    item.Enabled = true;
                    item.Attributes.Remove("onclick");
                }
            }
            if (!string.IsNullOrEmpty(EditableCssClass))
                CssClass = EditableCssClass;
        }
        #endregion
    }
}
