/*
 * A link button that is active only while its Value equals RequiredValue; otherwise it renders as
 * a plain span of its text. OnPreRender sets Enabled and the CSS class from that comparison, and
 * RenderControl repeats the comparison to choose between the span and the normal link. Both values
 * default to empty, so a button with neither set stays active.
 */
using System;
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class LinkButtonExt : System.Web.UI.WebControls.LinkButton
    {
        #region constructors

        #endregion

        #region override

        public override void RenderControl(HtmlTextWriter writer)
        {
            // Hidden buttons fall through to the base, which renders nothing for them; the span
            // carries only the text and no click behaviour.
            if (this.Visible && !this.Value.Equals(this.RequiredValue))
            {
                writer.WriteBeginTag("span");
                if (!string.IsNullOrEmpty(this.DisabledCssClass) ||
                    !string.IsNullOrEmpty(this.CssClass))
                {
                    // DisabledCssClass never returns null, so the attribute takes
                    // DisabledCssClass, which OnPreRender has also copied into CssClass.
                    writer.WriteAttribute("class", this.DisabledCssClass==null ? this.CssClass : this.DisabledCssClass);
                }

                writer.Write(">");
                writer.Write(Text);
                writer.WriteEndTag("span");
            }
            else
            {
                base.RenderControl(writer);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // string.Equals compares exactly and case-sensitively, so Value "A" against
            // RequiredValue "a" disables the button.
            if (!this.Value.Equals(this.RequiredValue))
            {
                this.Enabled = false;
                this.CssClass = this.DisabledCssClass;
            }
            else
            {
                this.Enabled = true;
                this.CssClass = this.EnabledCssClass;
            }
            base.OnPreRender(e);
        }
        #endregion

        #region properties viewState
        public string RequiredValue
        {
            get
            {
                string result = (string)ViewState["RequiredValue"];
                if (result != null)
                    return result;
                return string.Empty;
            }
            set { ViewState["RequiredValue"] = value; }
        }

        public string Value
        {
            get
            {
                string result = (string)ViewState["Value"];
                if (result != null)
                    return result;
                return string.Empty;
            }
            set { ViewState["Value"] = value; }
        }

        public string DisabledCssClass
        {
            get
            {
                string result = (string)ViewState["DisabledCssClass"];
                if (result != null)
                    return result;
                return string.Empty;
            }
            set { ViewState["DisabledCssClass"] = value; }
        }

        public string EnabledCssClass
        {
            get
            {
                string result = (string)ViewState["EnabledCssClass"];
                if (result != null)
                    return result;
                return string.Empty;
            }
            set { ViewState["EnabledCssClass"] = value; }
        }
        #endregion
    }
}
