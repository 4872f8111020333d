/*
 * Extends the standard drop-down so each item gets a title tooltip equal to its text and a
 * mouse-over client hook, both turned off by HideToolTips, and so a disabled list renders as a
 * read-only text box showing the selected text. The base list does not keep item attributes across
 * postbacks, so SaveViewState and LoadViewState carry each item's attributes next to the base
 * state, and titles added in OnPreRender come back in the same item order. SelectValue records a
 * text and value pair and selects a matching item when the list already holds one.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class DropDownList : System.Web.UI.WebControls.DropDownList
    {
        public TextBox textBox;

        #region Public Props
        [Bindable(true)]
        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue("false")]
        public bool HideToolTips
        {
            get
            {
                // A missing entry reads as false, so tooltips are shown by default.
                bool? result = (bool?)this.ViewState["HideToolTips"];
                return !result.HasValue ? false : result.Value;
            }
            set
            {
                this.ViewState["HideToolTips"] = value;
            }
        }
        public new string SelectedValue
        {
            get { return base.SelectedValue; }
            set { base.SelectedValue = value; }
        }

        /// <summary>
        /// Holds the text and value passed to SelectValue in view state, so the last requested pair
        /// survives postbacks.
        /// </summary>
        NORSATIX.Isor.Common.Data.Pair<string, string> listItemPrivate
        {
            get
            {
                return (NORSATIX.Isor.Common.Data.Pair<string, string>)this.ViewState["listItem"];
            }
            set
            {
                this.ViewState["listItem"] = value;
            }
        }
        /// <summary>
        /// Запоминает переданный элемент и, если элемент с такими же текстом и значением есть в списке, выбирает его
        /// </summary>
        public void SelectValue(ListItem listItem)
        {
            // A null argument stores an empty pair and leaves the current selection as it is.
            if (object.ReferenceEquals(listItem, null))
            {
                //шота нуль прислали, выбираем чтоб значение нет выбрано
                this.listItemPrivate = new Common.Data.Pair<string, string>(string.Empty, string.Empty);
                return;
            }
            this.listItemPrivate = new Common.Data.Pair<string, string>(listItem.Text, listItem.Value);
            // Contains uses ListItem equality, which compares both Text and Value, so an item with
            // the right value but a different text is not selected; an empty list selects nothing.
            if (!object.ReferenceEquals(Items, null) && Items.Count > 0 && Items.Contains(new ListItem(listItemPrivate.First, listItemPrivate.Second)))
            {
                //такой обьект с такими данными существует присваиваем полученое значение как текущее
                this.SelectedValue = this.listItemPrivate.Second;
            }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// The text box is created once here and reused by Render for the disabled case, where it
        /// is rendered directly rather than through the control tree.
        /// </summary>
        public DropDownList()
        {
            Width = Unit.Percentage(100);
            CssClass = "editablefield";
            textBox = new TextBox();
        }
        #endregion

        #region Overridden methods
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);

            // The script resource is registered in OnPreRender whether or not tooltips are hidden,
            // while this handler is added only when they are shown.
            if (HideToolTips == false)
                writer.AddAttribute("onmouseover", "setDropDownToolTip(this)");
        }


        protected override void Render(HtmlTextWriter writer)
        {
            // When disabled, no select markup is written, only the text box with this list's
            // CssClass and the selected text; with no selection its text is left as it was.
            if (!Enabled)
            {
                textBox.CssClass = CssClass;
                textBox.ReadOnly = true;

                if (!object.ReferenceEquals(this.SelectedItem, null))
                {
                    textBox.Text = SelectedItem.Text;
                }

                textBox.RenderControl(writer);
            }
            else
            {
                base.Render(writer);
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            // Titles are set before base.OnPreRender and are carried across postbacks by
            // SaveViewState below, so they are set again on every render while tooltips are on.
            if (!this.HideToolTips)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].Attributes.Add("title", Items[i].Text);
                }
            }

            base.OnPreRender(e);
            // Pages with a ScriptManager get the resource registered through it so it also loads
            // on partial postbacks; the return keeps it from being registered a second time
            // through ClientScript.
            if (!object.ReferenceEquals(ScriptManager.GetCurrent(base.Page), null))
            {
                ScriptManager.RegisterClientScriptResource(this, typeof(DropDownList), "NORSATIX.Isor.Web.UI.Controls.Scripts.DropDownList.js");
                return;
            }

            base.Page.ClientScript.RegisterClientScriptResource(typeof(DropDownList), "NORSATIX.Isor.Web.UI.Controls.Scripts.DropDownList.js");
        }

        protected override object SaveViewState()
        {
            // Slot 0 holds the base state and slot k holds the attributes of item k-1 as key and
            // value pairs; for two items where only the first has title "A", the result is [base,
            // [["title","A"]], []].
            object[] allStates = new object[this.Items.Count + 1];
            
            object baseState = base.SaveViewState();
            allStates[0] = baseState;
            
            int inputIndex = 1;
            foreach (ListItem li in this.Items)
            {
                int i = 0;
                string[][] attributes = new string[li.Attributes.Count][];
                
                foreach (string s in li.Attributes.Keys)
                    attributes[i++] = new string[2] { s, li.Attributes[s] };
                
                allStates[inputIndex++] = attributes;
            }

            return allStates;
        }

        protected override void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                object[] myState = (object[])savedState;
                // The base state restores the items first, so the loop below can walk them in the
                // order they were saved.
                if (myState[0] != null)
                    base.LoadViewState(myState[0]);

                int inputIndex = 1;
                foreach (ListItem li in this.Items)
                {
                    string[][] attributes = (string[][])myState[inputIndex++];
                    foreach (string[] attribute in attributes)
                        li.Attributes[attribute[0]] = attribute[1];
                }
            }
        }
        #endregion
    }
}
