// Stand-in for the DevExpress.Web.ASPxEditors text editors ASPxTextBox and ASPxMemo: an <input>/<textarea> whose text is kept in view state and read back from the post.
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public abstract class ASPxTextBoxBase : ASPxTextEdit, IPostBackDataHandler
    {
        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || !IsEditable)
                return false;
            return LoadPostValue(posted);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaiseValueChanged();
        }

        /// <summary>Takes the posted text; true when it changed the value.</summary>
        protected virtual bool LoadPostValue(string posted)
        {
            if (posted == Text)
                return false;
            Text = posted;
            return true;
        }

        protected virtual void RaiseValueChanged()
        {
        }

        protected void AddEditAttributes(HtmlTextWriter writer)
        {
            AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            if (ReadOnly)
                writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            if (!ClientEnabled && IsEnabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
            if (MaxLength > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Maxlength, MaxLength.ToString());
            string change = IsEditable ? GetChangeScript() : null;
            if (change != null)
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, change);
        }
    }

    public class ASPxTextBox : ASPxTextBoxBase
    {
        protected override string DefaultCssClass
        {
            get { return "dxeTextBox"; }
        }

        /// <summary>
        /// Writes a bare input whatever Native is set to, while the real non-native ASPxTextBox
        /// wraps its input in themed nested markup, so layout or scripts that rely on that markup
        /// differ here.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            AddEditAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, GetDisplayText());
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderValidation(writer);
        }
    }

    public class ASPxMemo : ASPxTextBoxBase
    {
        [DefaultValue(0)]
        public int Rows
        {
            get { return ViewState["Rows"] != null ? (int)ViewState["Rows"] : 0; }
            set { ViewState["Rows"] = value; }
        }

        [DefaultValue(0)]
        public int Columns
        {
            get { return ViewState["Columns"] != null ? (int)ViewState["Columns"] : 0; }
            set { ViewState["Columns"] = value; }
        }

        protected override string DefaultCssClass
        {
            get { return "dxeMemo"; }
        }

        /// <summary>
        /// Writes a bare textarea regardless of Native, unlike the real ASPxMemo with its themed
        /// wrapper.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            AddEditAttributes(writer);
            if (Rows > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Rows, Rows.ToString());
            if (Columns > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Cols, Columns.ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Textarea);
            // A leading line break is dropped by the browser; writing one keeps a text that starts with one.
            writer.WriteLine();
            writer.WriteEncodedText(GetDisplayText());
            writer.RenderEndTag();
            RenderValidation(writer);
        }
    }

    public class ASPxLabel : ASPxEditBase
    {
        public ASPxLabel()
            : base(HtmlTextWriterTag.Span)
        {
        }

        [Bindable(true), DefaultValue("")]
        public string Text
        {
            get { return Value == null ? string.Empty : Convert.ToString(Value); }
            set { Value = value; }
        }

        protected override string DefaultCssClass
        {
            get { return "dxeBase"; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.WriteEncodedText(Text);
        }
    }

    public class ASPxButton : ASPxWebControl, IPostBackEventHandler
    {
        public ASPxButton()
            : base(HtmlTextWriterTag.Input)
        {
        }

        [Bindable(true), DefaultValue("")]
        public string Text
        {
            get { return (string)ViewState["Text"] ?? string.Empty; }
            set { ViewState["Text"] = value; }
        }

        [DefaultValue(false)]
        public bool Native
        {
            get { return ViewState["Native"] != null && (bool)ViewState["Native"]; }
            set { ViewState["Native"] = value; }
        }

        /// <summary>False makes a plain client button that does not post back.</summary>
        [DefaultValue(true)]
        public bool AutoPostBack
        {
            get { return ViewState["AutoPostBack"] == null || (bool)ViewState["AutoPostBack"]; }
            set { ViewState["AutoPostBack"] = value; }
        }

        [DefaultValue(true)]
        public bool CausesValidation
        {
            get { return ViewState["CausesValidation"] == null || (bool)ViewState["CausesValidation"]; }
            set { ViewState["CausesValidation"] = value; }
        }

        [DefaultValue("")]
        public string ValidationGroup
        {
            get { return (string)ViewState["ValidationGroup"] ?? string.Empty; }
            set { ViewState["ValidationGroup"] = value; }
        }

        public event EventHandler Click;

        protected override string DefaultCssClass
        {
            get { return "dxbButton"; }
        }

        /// <summary>
        /// Always renders a single input, a submit or a plain button depending on AutoPostBack. The
        /// real ASPxButton renders themed nested markup unless Native is set, and this stub ignores
        /// Native.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, AutoPostBack ? "submit" : "button");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!ClientEnabled && IsEnabled)
                writer.AddAttribute(HtmlTextWriterAttribute.Disabled, "disabled");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            if (CausesValidation)
                Page.Validate(ValidationGroup);
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }
}
