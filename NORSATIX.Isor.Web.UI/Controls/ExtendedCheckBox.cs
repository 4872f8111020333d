/*
 * Check box that switches between an editable and a read-only look at pre-render and keeps extra
 * command strings and flags in view state for event handlers. Its own ReadOnly flag wins;
 * otherwise the mode of the control found by FindParentModeControl is used, and with no such
 * control the box is editable. Read-only keeps the box enabled but cancels clicks on the client,
 * and each mode swaps in its CSS class only when that class is set.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedCheckBox : CheckBox, IExtendedControl
    {
        #region Public Props

        /// <summary>
        /// Unset and empty both read as "", and an empty class leaves CssClass unchanged in the
        /// mode methods.
        /// </summary>
        public string ReadOnlyCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["ReadOnlyCssClass"];
                return cssClass ?? "";
            }
            set { this.ViewState["ReadOnlyCssClass"] = value; }
        }
        public string EditableCssClass
        {
            get
            {
                string cssClass = (string)this.ViewState["EditableCssClass"];
                return cssClass ?? "";
            }
            set { this.ViewState["EditableCssClass"] = value; }
        }
        /// <summary>
        /// Unset view state reads as false; a true value overrides any parent mode.
        /// </summary>
        public bool ReadOnly
        {
            get { return this.ViewState["ReadOnly"] != null && (bool)this.ViewState["ReadOnly"]; }
            set { this.ViewState["ReadOnly"] = value; }
        }
        #endregion

        /// <summary>
        /// The command values and flags below are only stored in view state here, so they keep
        /// their values across postbacks for whoever reads them.
        /// </summary>
        [DefaultValue((string)null)]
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
        [DefaultValue((string)null)]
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
        [DefaultValue((string)null)]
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

        public bool CommandFlag1
        {
            get { return this.ViewState["CommandFlag1"] != null && (bool)this.ViewState["CommandFlag1"]; }
            set { this.ViewState["CommandFlag1"] = value; }
        }

        public bool CommandFlag2
        {
            get { return this.ViewState["CommandFlag2"] != null && (bool)this.ViewState["CommandFlag2"]; }
            set { this.ViewState["CommandFlag2"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // When ReadOnly is false and no parent mode control is found, the inner branch yields
            // Editable; a parent mode other than Editable or ReadOnly matches neither case and
            // leaves the box as it is.
            var controlMode = this.ReadOnly
                ? ControlMode.ReadOnly
                : this.FindParentModeControl() == null
                    ? (this.ReadOnly ? ControlMode.ReadOnly : ControlMode.Editable)
                    : this.FindParentModeControl().Mode;

            switch (controlMode)
            {
                case ControlMode.Editable:
                    SetEditableMode();
                    break;
                case ControlMode.ReadOnly:
                    SetReadOnlyMode();
                    break;
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// The box stays enabled, so its checked state still posts back, while the client-side
        /// "return false" stops the user from toggling it.
        /// </summary>
        protected virtual void SetReadOnlyMode()
        {
            this.Attributes.Add("onclick", "return false;");
            if (!string.IsNullOrEmpty(this.ReadOnlyCssClass))
                this.CssClass = this.ReadOnlyCssClass;
        }
        protected virtual void SetEditableMode()
        {
            // Undoes the click blocking that SetReadOnlyMode adds, so a box switched back to
            // editable can be clicked again.
            this.Attributes.Remove("onclick");
            if (!string.IsNullOrEmpty(this.EditableCssClass))
                this.CssClass = this.EditableCssClass;
        }
    }
}
