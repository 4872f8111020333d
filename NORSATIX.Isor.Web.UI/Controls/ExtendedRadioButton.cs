/*
 * Radio button that can be shown read-only, either by its own ReadOnly flag or by the mode of a
 * parent found through FindParentModeControl; with neither, pre-render leaves it untouched. Going
 * read-only records the editable Enabled, onclick and GroupName once in view state, then disables
 * an unchecked button, blocks clicks and gives the button a group of its own. Going editable
 * restores those saved values and drops the saved keys, so the button can switch back and forth
 * across postbacks.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedRadioButton : RadioButton, IExtendedControl
    {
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
        [System.ComponentModel.DefaultValue((string)null)]
        public string CommandArgument
        {
            get
            {
                if (this.ViewState["CommandArgument"] != null)
                {
                    return ((string)this.ViewState["CommandArgument"]);
                }
                else
                {
                    return null;
                }
            }

            set
            {
                this.ViewState["CommandArgument"] = value;
            }
        }
        /// <summary>
        /// Stored in view state only; nothing in this class reads it.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ForceGroupName
        {
            get { return this.ViewState["ForceGroupName"] != null && (bool)this.ViewState["ForceGroupName"]; }
            set { this.ViewState["ForceGroupName"] = value; }
        }
        #endregion

        #region Overridden methods

        protected override void OnPreRender(EventArgs e)
        {
            // The own flag wins over the parent mode.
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
            // Keeps the editable state once so it can be put back when the mode returns to editable.
            if (this.ViewState["ReadOnlyApplied"] == null)
            {
                this.ViewState["ReadOnlyApplied"] = true;
                this.ViewState["SavedEnabled"] = Enabled;
                this.ViewState["SavedOnClick"] = this.Attributes["onclick"];
                this.ViewState["SavedGroupName"] = GroupName;
            }
            // A checked button stays enabled so its value still posts back, while an unchecked one
            // is disabled.
            if (!Checked)
                Enabled = false;
            this.Attributes.Add("onclick", "return false;");
            // Using the ID as the group name takes the button out of its group: ID "rb1" in group
            // "g" is in group "rb1" while read-only and back in "g" once editable.
            GroupName = ID;
            if (!string.IsNullOrEmpty(ReadOnlyCssClass))
                CssClass = ReadOnlyCssClass;
        }
        protected virtual void SetEditableMode()
        {
            // Without the marker the button was never made read-only, so only the CSS class
            // changes.
            if (this.ViewState["ReadOnlyApplied"] != null)
            {
                Enabled = (bool)this.ViewState["SavedEnabled"];
                string onClick = (string)this.ViewState["SavedOnClick"];
                // A null saved onclick means there was none, so the read-only handler is removed
                // instead of restored.
                if (onClick != null)
                    this.Attributes["onclick"] = onClick;
                else
                    this.Attributes.Remove("onclick");
                GroupName = (string)this.ViewState["SavedGroupName"];
                this.ViewState.Remove("ReadOnlyApplied");
                this.ViewState.Remove("SavedEnabled");
                this.ViewState.Remove("SavedOnClick");
                this.ViewState.Remove("SavedGroupName");
            }
            if (!string.IsNullOrEmpty(EditableCssClass))
                CssClass = EditableCssClass;
        }
        #endregion
    }
}
