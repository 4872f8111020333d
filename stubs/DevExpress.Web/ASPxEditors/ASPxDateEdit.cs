// Stand-in for DevExpress.Web.ASPxEditors.ASPxDateEdit: a browser date input whose DateTime value is kept in view state and read back from the post.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;

namespace DevExpress.Web.ASPxEditors
{
    public class ASPxDateEdit : ASPxDropDownEditBase
    {
        /// <summary>A DateTime, or null when the editor is empty.</summary>
        public override object Value
        {
            get { return base.Value; }
            set
            {
                if (value is string)
                    value = ParseDate((string)value);
                base.Value = value is DateTime ? value : null;
            }
        }

        public override string Text
        {
            get { return GetDisplayText(); }
            set { Value = ParseDate(value); }
        }

        protected override string DefaultCssClass
        {
            get { return "dxeButtonEdit"; }
        }

        protected override string GetDisplayText()
        {
            // Shown read-only in DisplayFormatString, else as the current culture's short date.
            return FormatValue(Value, DisplayFormatString.Length > 0 ? DisplayFormatString : "d");
        }

        /// <summary>Reads the browser's ISO date (yyyy-MM-dd), else a date in the current culture; empty or unreadable text gives null.</summary>
        private static DateTime? ParseDate(string text)
        {
            DateTime date;
            if (string.IsNullOrWhiteSpace(text))
                return null;
            if (DateTime.TryParseExact(text.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return null;
        }

        protected override bool LoadPostValue(string posted)
        {
            object old = Value;
            Value = ParseDate(posted);
            return !object.Equals(old, Value);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (!IsDropDownEditable)
            {
                RenderReadOnlyText(writer, GetDisplayText());
                return;
            }
            AddEditAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "date");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Value is DateTime ? ((DateTime)Value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : string.Empty);
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            RenderValidation(writer);
        }
    }
}
