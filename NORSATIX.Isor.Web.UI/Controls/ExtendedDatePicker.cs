/*
 * A DevExpress date editor whose read-only state is decided just before rendering. Its own
 * ReadOnly flag comes first, then the mode returned by FindParentModeControl, and Editable when
 * neither applies. The chosen mode sets the base editor's ReadOnly and can swap in a CSS class. It
 * also exposes the value as a nullable DateTime, a check for whether a date is present, and a
 * value that reads null while the control is hidden. The NA, Required and RequiredGroup settings
 * are stored in view state beside these.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxEditors;


namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedDatePicker : ASPxDateEdit, IExtendedControl
    {
        /// <summary>
        /// Setting NA to true also makes the control read-only, but setting it to false leaves
        /// ReadOnly as it is.
        /// </summary>
        [DefaultValue(false)]
        public bool NA
        {
            get { return ViewState["NA"] != null && (bool)ViewState["NA"]; }
            set 
            {
                if (value)
                    ReadOnly = true;

                ViewState["NA"] = value;
            }
        }

        /// <summary>
        /// Falls back to "readonlyfield fix-1" only when unset.
        /// </summary>
        public string ReadOnlyCssClass
        {
            get
            {
                string readOnlyClass = (string)ViewState["ReadOnlyCssClass"];
                if (readOnlyClass != null)
                    return readOnlyClass;
                else
                    return "readonlyfield fix-1";
            }
            set { ViewState["ReadOnlyCssClass"] = value; }
        }

        public string EditableCssClass
        {
            get
            {
                string readOnlyClass = (string)ViewState["EditableCssClass"];
                if (readOnlyClass != null)
                    return readOnlyClass;
                else
                    return "editablefield fix-1";
            }
            set { ViewState["EditableCssClass"] = value; }
        }

        [DefaultValue(false)]
        public bool Required
        {
            // Reads false until set.
            get { return ViewState["Required"] != null && (bool)ViewState["Required"]; }
            set { ViewState["Required"] = value; }
        }

        [DefaultValue(null)]
        public string RequiredGroup
        {
            get
            {
                // Returns null when unset; both branches return the stored value.
                string requiredGroup = (string)ViewState["RequiredGroup"];
                if (requiredGroup != null)
                    return requiredGroup;
                else
                    return null;
            }
            set { ViewState["RequiredGroup"] = value; }
        }

        /// <summary>
        /// True pokud pole obsahuje validni hodnotu datumu
        /// </summary>
        public bool HasValue
        {
            get { return Value.HasValue; }
        }

        /// <summary>
        /// Hides the base Value and unboxes it to a nullable DateTime, so an empty editor gives
        /// null.
        /// </summary>
        public new DateTime? Value
        {
            get { return base.Value != null ? (DateTime?)(DateTime)base.Value : null; }
            set { base.Value = value; }
        }

        /// <summary>
        /// Holds the control's own read-only request; the base editor's ReadOnly is only set from
        /// this in OnPreRender.
        /// </summary>
        protected bool ReadOnlyInternal
        {
            get { return ViewState["ReadOnlyInternal"] != null && (bool)ViewState["ReadOnlyInternal"]; }
            set { ViewState["ReadOnlyInternal"] = value; }
        }
        
        /// <summary>
        /// Hides the base ReadOnly property, so setting it only stores a flag and does not lock the
        /// editor until prerender.
        /// </summary>
        public bool ReadOnly
        {
            get { return ReadOnlyInternal; }
            set { ReadOnlyInternal = value; }
        }

        /// <summary>
        /// Each request applies the mode again, so a parent that switches to Editable unlocks the
        /// editor unless its own flag is set.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (ReadOnlyInternal)
            {
                SetReadOnlyMode();
            }
            else
            {
                var imc = this.FindParentModeControl(this);
                if (imc != null)
                { 
                    switch (imc.Mode)
                    {
                        case ControlMode.Editable:
                            SetEditableMode();
                            break;
                        case ControlMode.ReadOnly:
                            SetReadOnlyMode();
                            break;
                    } 
                }
                else
                {
                    // With no parent mode control the editor becomes editable, which clears a base
                    // ReadOnly set earlier on the base editor.
                    SetEditableMode();
                }
            }
            base.OnPreRender(e);
        }

        protected virtual void SetReadOnlyMode()
        {
            // Uses the base property so the DevExpress editor itself is locked, not just this
            // control's flag.
            base.ReadOnly = true;
            if (!String.IsNullOrEmpty(this.ReadOnlyCssClass))
                this.CssClass = ReadOnlyCssClass;
        }

        protected virtual void SetEditableMode()
        {
            base.ReadOnly = false;
            if (!String.IsNullOrEmpty(this.EditableCssClass))
                this.CssClass = EditableCssClass;
        }

        /// <summary>
        /// Reads null while the control is hidden; for example, a hidden picker holding a date
        /// still gives null here.
        /// </summary>
        public DateTime? ValueByVisibility
        {
            get { return Visible ? Value : null; }
        }
    }
}
