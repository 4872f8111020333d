/*
 * A DevExpress combo box that keeps extra settings in view state: CSS classes for read-only and
 * editable display, each with a default, plus a Required flag and a required group. It stores
 * these values and does not apply them itself.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxEditors;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedComboBox : ASPxComboBox, IExtendedControl
    {
        /// <summary>
        /// Falls back to "readonlyfield fix-1" only when unset; an explicit empty string is stored
        /// and returned as-is.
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
            get { return ViewState["Required"] != null && (bool) ViewState["Required"]; }
            set { ViewState["Required"] = value; }
        }

        [DefaultValue(null)]
        public string RequiredGroup
        {
            // Returns null when unset; both branches return the stored value.
            get
            {
                string requiredGroup = (string)ViewState["RequiredGroup"];
                if (requiredGroup != null)
                    return requiredGroup;
                else
                    return null;
            }
            set { ViewState["RequiredGroup"] = value; }
        }
    }
}
