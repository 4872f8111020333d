/*
 * Extension helpers for Web Forms control trees: showing and hiding through the CSS display style,
 * adding children while skipping nulls, finding ancestors and descendants by type, switching all
 * validators below a control on or off, checking required Extended input controls, and binding
 * ExtendedDropDownList data. Descendant searches use a depth-first walk that collects matches in
 * document order and does not look inside a control that already matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;
namespace NORSATIX.Isor.Web.UI
{
    public static class ExtensionMethods
    {
        public static void HideByCss(this WebControl control)
        {
            ExtensionMethods.SetStyle(control, HtmlTextWriterStyle.Display, "none");
        }

        public static void ShowByCss(this WebControl control)
        {
            ExtensionMethods.SetStyle(control, HtmlTextWriterStyle.Display, "block");
        }

        public static void SetStyle(
            this WebControl control,
            HtmlTextWriterStyle type,
            string value)
        {
            // A null control is ignored instead of throwing.
            if (control == null)
                return;
            if (control.Style[HtmlTextWriterStyle.Display] != null)
                control.Style[type] = value;
            else
                control.Style.Add(HtmlTextWriterStyle.Display, value);
        }

        public static void HideByCss(this HtmlControl control)
        {
            control.SetStyle(HtmlTextWriterStyle.Display, "none");
        }

        public static void ShowByCss(this HtmlControl control)
        {
            control.SetStyle(HtmlTextWriterStyle.Display, "block");
        }

        public static void SetStyle(
            this HtmlControl control,
            HtmlTextWriterStyle type,
            string value)
        {
            if (control == null)
                return;
            if (control.Style[HtmlTextWriterStyle.Display] != null)
                control.Style[type] = value;
            else
                control.Style.Add(HtmlTextWriterStyle.Display, value);
        }

        public static void AddControl(this Control control, Control controlToAdd)
        {
            // A null parent or child makes the call a no-op.
            if (control == null || controlToAdd == null)
                return;
            control.Controls.Add(controlToAdd);
        }

        public static void AddControls(this Control control, params Control[] controlsToAdd)
        {
            if (control == null)
                return;
            // Null entries are skipped; the others are added in argument order.
            foreach (Control c in controlsToAdd)
            {
                if (c != null)
                    control.Controls.Add(c);
            }
        }

        public static void AddLiteral(this Control control, string html)
        {
            if (control == null || html == null)
                return;
            // The text is added as a LiteralControl and rendered as is, without HTML encoding.
            control.AddControl(new LiteralControl(html));
        }

        /// <summary>
        /// Starts at the parent, not at the control itself; returns null when no ancestor of type T
        /// exists.
        /// </summary>
        public static T FindFirstParentOfType<T>(this Control control) where T : Control
        {
            if (control.Parent == null)
                return default(T);
            T parent = control.Parent as T;
            if (parent == null)
                return control.Parent.FindFirstParentOfType<T>();
            return parent;
        }

        public static List<T> FindControls<T>(this Control parent) where T : Control
        {
            List<T> foundControls = new List<T>();
            ExtensionMethods.FindControls<T>(parent, foundControls);
            return foundControls;
        }

        /// <summary>
        /// Example: for a Panel holding a Panel holding a TextBox, FindControls&lt;Panel&gt;
        /// returns only the outer panel, because a match's own children are not searched.
        /// </summary>
        private static void FindControls<T>(Control parent, List<T> foundControls) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    foundControls.Add((T)control);
                else if (control.Controls.Count > 0)
                    ExtensionMethods.FindControls<T>(control, foundControls);
            }
        }

        /// <summary>
        /// T need not derive from Control, so it can be an interface; matches are therefore
        /// returned as plain Control.
        /// </summary>
        public static List<Control> FindControlsExt<T>(this Control parent)
        {
            List<Control> foundControls = new List<Control>();
            ExtensionMethods.FindControlsExt<T>(parent, foundControls);
            return foundControls;
        }

        private static void FindControlsExt<T>(Control parent, List<Control> foundControls)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                    foundControls.Add(control);
                else if (control.Controls.Count > 0)
                    ExtensionMethods.FindControlsExt<T>(control, foundControls);
            }
        }

        public static void DisableValidators(this Control control)
        {
            ExtensionMethods.SetValidationStatus(control, false);
        }

        public static void EnableValidators(this Control control)
        {
            ExtensionMethods.SetValidationStatus(control, true);
        }

        /// <summary>
        /// Applies to every validator that FindControls returns below the control.
        /// </summary>
        private static void SetValidationStatus(Control control, bool enabled)
        {
            foreach (BaseValidator baseValidator in control.FindControls<BaseValidator>())
                baseValidator.Enabled = enabled;
        }

        public static T FindFirstChildOfType<T>(this Control c) where T : Control
        {
            // Looks only at direct children, unlike FindControls.
            return c.Controls.OfType<T>().FirstOrDefault();
        }

        public static bool ValidateRequiredFields(this Control c)
        {
            // A null group means only controls with an empty RequiredGroup are checked.
            return ExtensionMethods.ValidateRequiredFields(c, null);
        }

        /// <summary>
        /// A control fails when it is Required, Enabled, Visible and not ReadOnly and has no value;
        /// it then counts if both the requested group and its RequiredGroup are empty, and
        /// otherwise only if the two groups are equal. Example: group "A" ignores a control in
        /// group "", and group null ignores a control in group "A". Returns true only when no date
        /// picker, text box or drop-down list fails; drop-downs are scanned only when the first two
        /// kinds pass.
        /// </summary>
        public static bool ValidateRequiredFields(this Control c, string requiredGroup)
        {
            if (c.FindControls<ExtendedDatePicker>().Where<ExtendedDatePicker>(x =>
            {
                if (x.Required && x.Enabled && (x.Visible && !x.ReadOnly) && !x.HasValue)
                {
                    if (!(string.IsNullOrEmpty(requiredGroup) & string.IsNullOrEmpty(x.RequiredGroup)))
                        return x.RequiredGroup == requiredGroup;
                    return true;
                }
                return false;
            }).Count<ExtendedDatePicker>() > 0 || c.FindControls<ExtendedTextBox>().Where<ExtendedTextBox>(x =>
            {
                if (x.Required && x.Enabled && (x.Visible && !x.ReadOnly) && !x.HasValue)
                {
                    if (!(string.IsNullOrEmpty(requiredGroup) & string.IsNullOrEmpty(x.RequiredGroup)))
                        return x.RequiredGroup == requiredGroup;
                    return true;
                }
                return false;
            }).Count<ExtendedTextBox>() > 0)
                return false;
            return c.FindControls<ExtendedDropDownList>().Where<ExtendedDropDownList>(x =>
            {
                if (x.Required && x.Enabled && (x.Visible && !x.ReadOnly) && !x.HasValue)
                {
                    if (!(string.IsNullOrEmpty(requiredGroup) & string.IsNullOrEmpty(x.RequiredGroup)))
                        return x.RequiredGroup == requiredGroup;
                    return true;
                }
                return false;
            }).Count<ExtendedDropDownList>() <= 0;
        }

        public static void BindData(this ExtendedDropDownList ddl, System.Collections.IEnumerable data)
        {
            ddl.DataSource = data;
            ddl.DataBind();
        }

        /// <summary>
        /// Field names are set before binding so that DataBind reads them.
        /// </summary>
        public static void BindData(this ExtendedDropDownList ddl, System.Collections.IEnumerable data, string valueField, string textField)
        {
            ddl.DataTextField = textField;
            ddl.DataValueField = valueField;
            ExtensionMethods.BindData(ddl, data);
        }

        public static void BindData(this ExtendedDropDownList ddl, System.Data.DataSet data)
        {
            new System.Data.DataView(data.Tables[0]);
            ddl.DataSource = data;
            ddl.DataBind();
        }

        public static void BindData(this ExtendedDropDownList ddl, System.Data.DataSet data, string valueField, string textField)
        {
            ddl.DataTextField = textField;
            ddl.DataValueField = valueField;
            ExtensionMethods.BindData(ddl, data);
        }
    }
}
