// Stand-in for the DevExpress.Web.ASPxEditors column edit properties (TextBoxProperties, DateEditProperties): the display format of grid cells.
using System.ComponentModel;

namespace DevExpress.Web.ASPxEditors
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TextBoxProperties
    {
        /// <summary>A composite ("{0:N2}") or plain ("N2") format of the cell value.</summary>
        public string DisplayFormatString { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DateEditProperties
    {
        public string DisplayFormatString { get; set; }
    }
}
