/*
 * A date picker user control made of a text box (dtp), an AJAX calendar extender (cex) and an
 * image button (img). Its settings are kept in ViewState, and each falls back to a built-in
 * default while unset. DateValue turns the text into a date by trying several parsers in turn, and
 * writes dates back using DateFormat. ReadOnly and Disabled switch all three inner controls and
 * their styles together. Page_Load applies the format and the client callback to the calendar.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;

namespace NORSATIX.Isor.KartaZajisteni.Web.Obecne
{
    public partial class DatePickerAjax : System.Web.UI.UserControl
    {
        /// <summary>
        /// Used for the first parse attempt, for writing DateValue and as the calendar's format.
        /// cex.Format is only set on the first load, so assign this before then.
        /// </summary>
        public string DateFormat 
        {
            get 
            { 
                string s = (string)ViewState["DateFormat"];
                if (s != null)
                {
                    return s;
                }
                return "dd.MM.yyyy";
            }
            set
            {
                ViewState["DateFormat"] = value;
            }
        }

        /// <summary>
        /// First tries an exact match to DateFormat with the invariant culture, then a loose parse
        /// with the current culture, then with the invariant culture. Empty or unparseable text
        /// gives null, so callers must treat null as no date.
        /// </summary>
        public DateTime? DateValue
        {
            get
            {
                DateTime dt = new DateTime();
                // pokus o převod podle formátu
                if (DateTime.TryParseExact(dtp.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt;

                // pokus o převod podle aktuální kultury
                if (DateTime.TryParse(dtp.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
                    return dt;

                // pokus o převod podle invariantní kultury
                if (DateTime.TryParse(dtp.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    return dt;

                return null;
            }
            // Writes the date with DateFormat, so the text always matches the first, exact parse
            // attempt. Null clears the box.
            set
            {
                if (value.HasValue)
                    dtp.Text = value.Value.ToString(DateFormat);
                else
                    dtp.Text = string.Empty;
            }
        }

        /// <summary>
        /// The active calendar image; the ReadOnly and Disabled setters switch between this and
        /// ImageUrlDisabled.
        /// </summary>
        public string ImageUrl
        {
            get
            {
                string s = (string)ViewState["ImageUrl"];
                if (s != null)
                {
                    return s;
                }
                return "~/images/calendar_active.gif";
            }
            set
            {
                ViewState["ImageUrl"] = value;
            }
        }

        public string ImageUrlDisabled
        {
            get
            {
                string s = (string)ViewState["ImageUrlDisabled"];
                if (s != null)
                {
                    return s;
                }
                return "~/images/calendar_inactive.gif";
            }
            set
            {
                ViewState["ImageUrlDisabled"] = value;
            }
        }
        /// <summary>
        /// Read-only keeps the text box enabled but uneditable, and turns off both the calendar and
        /// the image button. The CSS and image properties are read when this is set, so set them
        /// first.
        /// </summary>
        public bool ReadOnly
        {
            protected get
            {
                return dtp.ReadOnly;
            }
            set
            {
                cex.Enabled = !value;
                dtp.ReadOnly = value;
                dtp.CssClass = value ? CssTextDisabled : CssText;
                img.ImageUrl = value ? ImageUrlDisabled : ImageUrl;
                img.CssClass = value ? CssImageDisabled : CssImage;
                img.Enabled = !value;
            }
        }

        /// <summary>
        /// Unlike ReadOnly, this disables the text box itself. Both setters write the same styles,
        /// so whichever is set last decides the look.
        /// </summary>
        public bool Disabled
        {
            protected get
            {
                return !dtp.Enabled;
            }
            set
            {
                cex.Enabled = !value;
                dtp.Enabled = !value;
                dtp.CssClass = value ? CssTextDisabled : CssText;
                img.ImageUrl = value ? ImageUrlDisabled : ImageUrl;
                img.CssClass = value ? CssImageDisabled : CssImage;
                img.Enabled = !value;
            }
        }

        public string CssText
        {
            get
            {
                string s = (string)ViewState["CssText"];
                if (s != null)
                {
                    return s;
                }
                return "editablefield";
            }
            set
            {
                ViewState["CssText"] = value;
            }
        }

        public string CssTextDisabled
        {
            get
            {
                string s = (string)ViewState["CssTextDisabled"];
                if (s != null)
                {
                    return s;
                }
                return "readonlyfield";
            }
            set
            {
                ViewState["CssTextDisabled"] = value;
            }
        }

        public string CssImage
        {
            get
            {
                string s = (string)ViewState["CssImage"];
                if (s != null)
                {
                    return s;
                }
                return "";
            }
            set
            {
                ViewState["CssImage"] = value;
            }
        }

        public string CssImageDisabled
        {
            get
            {
                string s = (string)ViewState["CssImageDisabled"];
                if (s != null)
                {
                    return s;
                }
                return "";
            }
            set
            {
                ViewState["CssImageDisabled"] = value;
            }
        }

        public string OnClientDateSelectionChangedFunction
        {
            get
            {
                string s = (string)ViewState["OnClientDateSelectionChangedFunction"];
                if (s != null)
                {
                    return s;
                }
                return string.Empty;
            }
            set
            {
                ViewState["OnClientDateSelectionChangedFunction"] = value;
            }
        }

        /// <summary>
        /// On the first load the calendar gets the format. An editable picker also gets the active
        /// image. A read-only picker returns here, which also skips attaching the client callback
        /// below on that load.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                cex.Format = DateFormat;
                if (!Disabled)
                {
                    if (ReadOnly)
                        return;
                    img.ImageUrl = ImageUrl;
                }
            }
            // The client callback is reattached on every load that reaches this point, as long as
            // a function name has been set.
            if (!String.IsNullOrEmpty(OnClientDateSelectionChangedFunction))
                cex.OnClientDateSelectionChanged = OnClientDateSelectionChangedFunction;
        }
    }
}
