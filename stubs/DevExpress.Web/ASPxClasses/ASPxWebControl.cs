// Stand-in for DevExpress.Web.ASPxClasses.ASPxWebControl: the base of the stand-in controls (appearance flags, client name, script registration).
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxClasses
{
    public abstract class ASPxWebControl : WebControl
    {
        protected ASPxWebControl()
            : base(HtmlTextWriterTag.Div)
        {
        }

        protected ASPxWebControl(HtmlTextWriterTag tag)
            : base(tag)
        {
        }

        [DefaultValue(true)]
        public bool EnableDefaultAppearance
        {
            get { return ViewState["EnableDefaultAppearance"] == null || (bool)ViewState["EnableDefaultAppearance"]; }
            set { ViewState["EnableDefaultAppearance"] = value; }
        }

        /// <summary>Suffix added to the control's default CSS class ("dxeTextBox" + "_" + postfix).</summary>
        [DefaultValue("")]
        public string CssPostfix
        {
            get { return (string)ViewState["CssPostfix"] ?? string.Empty; }
            set { ViewState["CssPostfix"] = value; }
        }

        /// <summary>Name of the global JavaScript object that stands for the control in the browser.</summary>
        [DefaultValue("")]
        public string ClientInstanceName
        {
            get { return (string)ViewState["ClientInstanceName"] ?? string.Empty; }
            set { ViewState["ClientInstanceName"] = value; }
        }

        /// <summary>False renders the editor disabled in the browser.</summary>
        [DefaultValue(true)]
        public bool ClientEnabled
        {
            get { return ViewState["ClientEnabled"] == null || (bool)ViewState["ClientEnabled"]; }
            set { ViewState["ClientEnabled"] = value; }
        }

        /// <summary>Called just before rendering, after PreRender.</summary>
        protected virtual void BeforeRender()
        {
        }

        /// <summary>The default CSS class of this kind of control ("dxeTextBox", ...); the CssPostfix is appended to it.</summary>
        protected virtual string DefaultCssClass
        {
            get { return null; }
        }

        protected virtual string GetCssClass()
        {
            string css = DefaultCssClass;
            if (!string.IsNullOrEmpty(css) && CssPostfix.Length > 0)
                css += " " + css + "_" + CssPostfix;
            return ((css ?? "") + " " + (CssClass ?? "")).Trim();
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            string css = CssClass;
            CssClass = GetCssClass();
            base.AddAttributesToRender(writer);
            CssClass = css;
        }

        public override void RenderControl(HtmlTextWriter writer)
        {
            if (Visible)
                BeforeRender();
            base.RenderControl(writer);
        }

        /// <summary>Registers the stand-in script library and a start-up script of this control (also in partial responses).</summary>
        protected void RegisterStartupScript(string script)
        {
            DxScripts.Register(this, GetType().Name + "_" + ClientID, script);
        }
    }
}
