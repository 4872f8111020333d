// Stand-in for the DevExpress.Web.ASPxClasses style classes (AppearanceStyle with Paddings and Wrap, ImageProperties).
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;

namespace DevExpress.Web.ASPxClasses
{
    /// <summary>
    /// Paddings here carries only the overall Padding, and ImageProperties below only Url. The
    /// DevExpress classes also have per-side paddings and image size and alternate text, which
    /// cannot be set on these.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Paddings
    {
        public Unit Padding { get; set; }

        internal void AddTo(CssStyleCollection style)
        {
            if (!Padding.IsEmpty) style["padding"] = Padding.ToString();
        }
    }

    /// <summary>A Style that also carries paddings, text alignment and wrapping.</summary>
    public class AppearanceStyle : Style
    {
        private readonly Paddings paddings = new Paddings();

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), NotifyParentProperty(true)]
        public Paddings Paddings
        {
            get { return paddings; }
        }

        public DefaultBoolean Wrap { get; set; } = DefaultBoolean.Default;

        public HorizontalAlign HorizontalAlign { get; set; }

        /// <summary>Writes the style as a class and an inline style attribute of the next tag.</summary>
        public void AddTo(HtmlTextWriter writer, string extraClass)
        {
            string css = ((extraClass ?? "") + " " + (CssClass ?? "")).Trim();
            if (css.Length > 0)
                writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
            CssStyleCollection style = GetStyleAttributes(null);
            paddings.AddTo(style);
            if (Wrap == DefaultBoolean.False) style["white-space"] = "nowrap";
            if (Wrap == DefaultBoolean.True) style["white-space"] = "normal";
            if (HorizontalAlign != HorizontalAlign.NotSet) style["text-align"] = HorizontalAlign.ToString().ToLowerInvariant();
            foreach (string key in style.Keys)
                writer.AddStyleAttribute(key, style[key]);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ImageProperties
    {
        public string Url { get; set; }
    }
}
