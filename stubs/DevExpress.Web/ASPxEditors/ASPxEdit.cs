// Stand-in for the DevExpress.Web.ASPxEditors editor bases (ASPxEditBase, ASPxEdit, ASPxTextEdit): value, read-only state, display format and validation.
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public abstract class ASPxEditBase : ASPxWebControl
    {
        protected ASPxEditBase()
        {
        }

        protected ASPxEditBase(HtmlTextWriterTag tag)
            : base(tag)
        {
        }

        [Bindable(true), DefaultValue(null)]
        public virtual object Value
        {
            get { return ViewState["Value"]; }
            set { ViewState["Value"] = value; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return ViewState["ReadOnly"] != null && (bool)ViewState["ReadOnly"]; }
            set { ViewState["ReadOnly"] = value; }
        }
    }

    public enum Display
    {
        None,
        Static,
        Dynamic
    }

    public enum ErrorDisplayMode
    {
        None,
        Text,
        ImageWithText,
        ImageWithTooltip
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RegularExpressionValidationPattern
    {
        public string ValidationExpression { get; set; }
        public string ErrorText { get; set; }
    }

    /// <summary>
    /// The real ValidationSettings also offers RequiredField and other rule sets that this stub
    /// lacks; here only RegularExpression drives Validate and RenderValidation.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ValidationSettings
    {
        private readonly ImageProperties errorImage = new ImageProperties();
        private readonly RegularExpressionValidationPattern regularExpression = new RegularExpressionValidationPattern();

        public Display Display { get; set; } = Display.Static;
        public bool CausesValidation { get; set; }
        public ErrorDisplayMode ErrorDisplayMode { get; set; } = ErrorDisplayMode.ImageWithText;
        public bool ValidateOnLeave { get; set; } = true;
        public bool SetFocusOnError { get; set; }
        public string ErrorText { get; set; }
        public string ValidationGroup { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageProperties ErrorImage
        {
            get { return errorImage; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RegularExpressionValidationPattern RegularExpression
        {
            get { return regularExpression; }
        }
    }

    /// <summary>An editor with validation, a read-only style and the Native flag (plain browser element).</summary>
    public abstract class ASPxEdit : ASPxEditBase
    {
        private readonly ValidationSettings validationSettings = new ValidationSettings();
        private readonly AppearanceStyle readOnlyStyle = new AppearanceStyle();
        private bool isValid = true;

        protected ASPxEdit()
        {
        }

        protected ASPxEdit(HtmlTextWriterTag tag)
            : base(tag)
        {
        }

        [DefaultValue(false)]
        public bool Native
        {
            get { return ViewState["Native"] != null && (bool)ViewState["Native"]; }
            set { ViewState["Native"] = value; }
        }

        [DefaultValue(false)]
        public bool AutoPostBack
        {
            get { return ViewState["AutoPostBack"] != null && (bool)ViewState["AutoPostBack"]; }
            set { ViewState["AutoPostBack"] = value; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValidationSettings ValidationSettings
        {
            get { return validationSettings; }
        }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceStyle ReadOnlyStyle
        {
            get { return readOnlyStyle; }
        }

        public bool IsValid
        {
            get { return isValid; }
            set { isValid = value; }
        }

        public string ErrorText { get; set; }

        /// <summary>Text checked by Validate().</summary>
        protected virtual string ValidationText
        {
            get { return Value == null ? string.Empty : Convert.ToString(Value); }
        }

        /// <summary>Checks the value against ValidationSettings.RegularExpression; an empty value is valid.</summary>
        public void Validate()
        {
            // Unlike the real ASPxEdit.Validate, this raises no Validation event and runs no
            // required-field check. Only the regular expression is matched, anchored to the whole
            // text, so the pattern \d+ rejects "12a" and an empty value always passes.
            isValid = true;
            ErrorText = null;
            string expression = ValidationSettings.RegularExpression.ValidationExpression;
            string text = ValidationText;
            if (!string.IsNullOrEmpty(expression) && text.Length > 0 && !Regex.IsMatch(text, "^(?:" + expression + ")$"))
            {
                isValid = false;
                ErrorText = ValidationSettings.RegularExpression.ErrorText ?? ValidationSettings.ErrorText;
            }
        }

        protected bool IsEditable
        {
            get { return !ReadOnly && ClientEnabled && IsEnabled; }
        }

        protected override string GetCssClass()
        {
            string css = base.GetCssClass();
            if (ReadOnly && !string.IsNullOrEmpty(ReadOnlyStyle.CssClass))
                css = (css + " " + ReadOnlyStyle.CssClass).Trim();
            return css;
        }

        /// <summary>Client script that makes the element post back when its value changes (AutoPostBack).</summary>
        protected string GetAutoPostBackScript()
        {
            return AutoPostBack && Page != null ? Page.ClientScript.GetPostBackEventReference(this, string.Empty) : null;
        }

        /// <summary>Writes the error image (shown when invalid) and, with ValidateOnLeave, the client check of the element whose id is given.</summary>
        protected void RenderValidation(HtmlTextWriter writer)
        {
            ValidationSettings vs = ValidationSettings;
            if (vs.Display == Display.None || vs.ErrorDisplayMode == ErrorDisplayMode.None)
                return;
            string expression = vs.RegularExpression.ValidationExpression;
            if (isValid && (string.IsNullOrEmpty(expression) || !vs.ValidateOnLeave || !IsEditable))
                return;
            string imgId = ClientID + "_EI";
            string errorText = ErrorText ?? vs.RegularExpression.ErrorText ?? vs.ErrorText ?? string.Empty;
            if (vs.ErrorDisplayMode == ErrorDisplayMode.Text)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, imgId);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxeErrorText");
                if (isValid) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(errorText);
                writer.RenderEndTag();
            }
            else
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, imgId);
                writer.AddAttribute(HtmlTextWriterAttribute.Src, string.IsNullOrEmpty(vs.ErrorImage.Url) ? string.Empty : ResolveClientUrl(vs.ErrorImage.Url));
                writer.AddAttribute(HtmlTextWriterAttribute.Alt, "!");
                writer.AddAttribute(HtmlTextWriterAttribute.Title, errorText);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxeErrorImage");
                if (isValid) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.RenderBeginTag(HtmlTextWriterTag.Img);
                writer.RenderEndTag();
                if (vs.ErrorDisplayMode == ErrorDisplayMode.ImageWithText && !isValid)
                    writer.WriteEncodedText(errorText);
            }
        }

        /// <summary>The onchange script of the element: client validation on leave and AutoPostBack.</summary>
        protected string GetChangeScript()
        {
            string script = string.Empty;
            string expression = ValidationSettings.RegularExpression.ValidationExpression;
            if (!string.IsNullOrEmpty(expression) && ValidationSettings.ValidateOnLeave
                && ValidationSettings.Display != Display.None && ValidationSettings.ErrorDisplayMode != ErrorDisplayMode.None)
                script += "dxStub.validate(this," + DxScripts.Js(expression) + ",'" + ClientID + "_EI');";
            string postBack = GetAutoPostBackScript();
            if (postBack != null)
                script += postBack + ";";
            return script.Length > 0 ? script : null;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (IsEditable && !string.IsNullOrEmpty(ValidationSettings.RegularExpression.ValidationExpression))
                RegisterStartupScript(string.Empty);
        }

        /// <summary>The validation pattern is kept across postbacks, so Validate() on a postback checks against the one last rendered.</summary>
        protected override object SaveViewState()
        {
            ViewState["ValidationExpression"] = ValidationSettings.RegularExpression.ValidationExpression;
            ViewState["ValidationErrorText"] = ValidationSettings.RegularExpression.ErrorText;
            return base.SaveViewState();
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            if (ViewState["ValidationExpression"] != null)
                ValidationSettings.RegularExpression.ValidationExpression = (string)ViewState["ValidationExpression"];
            if (ViewState["ValidationErrorText"] != null)
                ValidationSettings.RegularExpression.ErrorText = (string)ViewState["ValidationErrorText"];
        }
    }

    /// <summary>An editor whose value is shown as text, formatted by DisplayFormatString.</summary>
    public abstract class ASPxTextEdit : ASPxEdit
    {
        protected ASPxTextEdit()
        {
        }

        protected ASPxTextEdit(HtmlTextWriterTag tag)
            : base(tag)
        {
        }

        [Bindable(true), DefaultValue("")]
        public virtual string Text
        {
            get { return Value == null ? string.Empty : Convert.ToString(Value); }
            set { Value = value; }
        }

        /// <summary>Format of a non-text value: a composite string ("{0:N2}") or a plain one ("N2").</summary>
        [DefaultValue("")]
        public string DisplayFormatString
        {
            get { return (string)ViewState["DisplayFormatString"] ?? string.Empty; }
            set { ViewState["DisplayFormatString"] = value; }
        }

        public HorizontalAlign HorizontalAlign
        {
            get { return ViewState["HorizontalAlign"] != null ? (HorizontalAlign)ViewState["HorizontalAlign"] : HorizontalAlign.NotSet; }
            set { ViewState["HorizontalAlign"] = value; }
        }

        [DefaultValue(0)]
        public int MaxLength
        {
            get { return ViewState["MaxLength"] != null ? (int)ViewState["MaxLength"] : 0; }
            set { ViewState["MaxLength"] = value; }
        }

        protected override string ValidationText
        {
            get { return Text; }
        }

        /// <summary>The text shown in the browser: the value formatted by DisplayFormatString (text values are shown as they are).</summary>
        protected virtual string GetDisplayText()
        {
            object value = Value;
            return FormatValue(value, DisplayFormatString);
        }

        internal static string FormatValue(object value, string format)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (string.IsNullOrEmpty(format) || value is string)
                return Convert.ToString(value);
            if (format.Contains("{0"))
                return string.Format(format, value);
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(format, null) : Convert.ToString(value);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            if (HorizontalAlign != HorizontalAlign.NotSet)
                writer.AddStyleAttribute(HtmlTextWriterStyle.TextAlign, HorizontalAlign.ToString().ToLowerInvariant());
        }
    }
}
