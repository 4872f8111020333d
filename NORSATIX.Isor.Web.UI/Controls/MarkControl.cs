/*
 * A label that shows a marker, "*" by default. Its text is kept in view state apart from the
 * Label's own text and is copied into Label.Text just before rendering. Before rendering it also
 * looks for an IParentMarkControl, which can supply a CSS class and decide, through a group
 * bitmask, whether the marker is shown.
 */
using System;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class MarkControl: Label
    {
        [System.ComponentModel.DefaultValue(0)]
        public int GroupNumber
        {
            // 0 is the default and means the control belongs to no group, so it is never hidden by
            // group.
            get
            {
                if (ViewState["GroupNumber"] != null)
                    return (int)ViewState["GroupNumber"];

                return 0;
            }

            set { ViewState["GroupNumber"] = value; }
        }

        protected string TextInternal
        {
            get
            {
                if (ViewState["TextInternal"] != null)
                    return (string)ViewState["TextInternal"];

                return string.Empty;
            }

            set { ViewState["TextInternal"] = value; }
        }
        
        /// <summary>
        /// Hides Label.Text; values set here only reach the rendered label in OnPreRender.
        /// </summary>
        public new string Text
        {
            get
            {
                return TextInternal;
            }
            set
            {
                TextInternal = value;
            }
        }

        public MarkControl()
        {
            // Runs before markup attributes are applied, so a Text attribute in markup replaces
            // the asterisk.
            TextInternal = "*";
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.Text = TextInternal;

            IParentMarkControl markControl = this.FindParentMarkControl();

            // The marker stays only when every bit of GroupNumber is set in VisibleMarkGroups; for
            // example, group 3 with visible groups 5 gives 5 & 3 = 1, which is not 3, so the text
            // is cleared.
            if (markControl != null)
            {
                //css
                if (!string.IsNullOrEmpty(markControl.MarkControlCssClass))
                    CssClass = markControl.MarkControlCssClass;

                //viditelnost
                if (GroupNumber > 0 && (markControl.VisibleMarkGroups & GroupNumber) != GroupNumber)
                    base.Text = string.Empty;
            }

            base.OnPreRender(e);
        }
    }
}
