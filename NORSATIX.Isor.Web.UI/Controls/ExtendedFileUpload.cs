/*
 * A file upload field that is made read-only or editable just before rendering. Its own ReadOnly
 * flag comes first, then the mode returned by FindParentModeControl, and Editable when neither
 * applies. Read-only mode adds an onclick that returns false, can swap in a CSS class, and
 * disables the control. Editable mode removes that handler, can swap in a different class, and
 * enables the control again.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedFileUpload : FileUpload, IExtendedControl
    {
        /// <summary>
        /// An unset class reads as an empty string, and an empty class leaves CssClass unchanged
        /// when the mode is applied.
        /// </summary>
        public string ReadOnlyCssClass
        {
            get
            {
                string readOnlyClass = (string)ViewState["ReadOnlyCssClass"];
                if (readOnlyClass != null)
                    return readOnlyClass;
                else
                    return "";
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
                    return "";
            }
            set { ViewState["EditableCssClass"] = value; }
        }

        public bool ReadOnly
        {
            // Reads false until set.
            get { return ViewState["ReadOnly"] != null && (bool)ViewState["ReadOnly"]; }
            set { ViewState["ReadOnly"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            ControlMode mode;
            if (ReadOnly)
                mode = ControlMode.ReadOnly;
            else
            {
                IChangeableModeControl parentControl = this.FindParentModeControl(this);
                if (parentControl == null)
                    mode = ReadOnly ? ControlMode.ReadOnly : ControlMode.Editable;
                else
                    mode = parentControl.Mode;
            }

            switch (mode)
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

        //nastaveni ReadOnly modu pro FileUpload, menime onclick a Enabled
        protected virtual void SetReadOnlyMode()
        {
            // The handler stops the click that would open the file picker, and the step below also
            // disables the control.
            this.Attributes.Add("onclick", "return false;");
            if (!String.IsNullOrEmpty(this.ReadOnlyCssClass))
                this.CssClass = ReadOnlyCssClass;

            this.Enabled = false;
        }

        //nastaveni Editable modu pro FileUpload, odstraňujeme onclick
        protected virtual void SetEditableMode()
        {
            this.Attributes.Remove("onclick");
            if (!String.IsNullOrEmpty(this.EditableCssClass))
                this.CssClass = EditableCssClass;

            // Enabled is set back to true on each editable render, so a disable done earlier in
            // the page cycle does not last.
            this.Enabled = true;
        }
    }
}
