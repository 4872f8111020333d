/*
 * A check box list that can be shown as read-only without disabling it. Before rendering it
 * settles on a mode, then applies it. Its own ReadOnly flag comes first, then the mode of the
 * control returned by FindParentModeControl, and Editable when neither applies. Read-only mode
 * blocks clicks in the browser with an onclick handler and can swap in a CSS class. Editable mode
 * removes that handler and can swap in a different class. The class also has helpers that read and
 * set the selection.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ExtendedCheckBoxList : CheckBoxList, IExtendedControl
    {
        public ExtendedCheckBoxList() : base() { }

        /// <summary>
        /// An unset class reads as an empty string, and an empty class leaves CssClass as it was
        /// when the mode is applied.
        /// </summary>
        public string ReadOnlyCssClass
        {
            get
            {
                string readOnlyClass = (string) ViewState["ReadOnlyCssClass"];
                return readOnlyClass ?? "";
            }
            set { ViewState["ReadOnlyCssClass"] = value; }
        }

        public string EditableCssClass
        {
            get
            {
                string readOnlyClass = (string) ViewState["EditableCssClass"];
                return readOnlyClass ?? "";
            }
            set { ViewState["EditableCssClass"] = value; }
        }

        public bool ReadOnly
        {
            // Reads false until something sets it.
            get { return ViewState["ReadOnly"] != null && (bool) ViewState["ReadOnly"]; }
            set { ViewState["ReadOnly"] = value; }
        }

        /// <summary>
        /// Returns the selected items in list order, or an empty list when none are selected.
        /// </summary>
        public List<ListItem> GetSelectedItems()
        {
            List<ListItem> li = new List<ListItem>();
            foreach (ListItem li1 in Items)
            {
                if(li1.Selected)
                    li.Add(li1);
            }

            return li;
        }


        /// <summary>
        /// Adds one item to the selection without clearing others; a value not in the list is
        /// ignored.
        /// </summary>
        public void SetSelectedItem(string ItemValue)
        {
            ListItem liSelected = Items.FindByValue(ItemValue);
            if (liSelected != null)
                liSelected.Selected = true;

            liSelected = null;
        }

        /// <summary>
        /// Matches on the number's decimal string; for example, 42 looks for the value "42".
        /// </summary>
        public void SetSelectedItem(long ItemValue)
        {
            SetSelectedItem(ItemValue.ToString());
        }

        /// <summary>
        /// Runs on each request, so the mode always reflects the current flag and parent mode, not
        /// an earlier request.
        /// </summary>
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

        //nastaveni ReadOnly modu pro CheckboxList, nemenime Enabled, menime onclick
        protected virtual void SetReadOnlyMode()
        {
            // The items stay enabled, so their checked state is still sent with a postback, since
            // browsers leave disabled inputs out of a form post.
            this.Attributes.Add("onclick", "return false;");
            if (!String.IsNullOrEmpty(this.ReadOnlyCssClass))
                this.CssClass = ReadOnlyCssClass;
        }

        //nastaveni Editable modu pro CheckboxList, odstraňujeme onclick
        protected virtual void SetEditableMode()
        {
            this.Attributes.Remove("onclick");
            if (!String.IsNullOrEmpty(this.EditableCssClass))
                this.CssClass = EditableCssClass;
        }
    }
}
