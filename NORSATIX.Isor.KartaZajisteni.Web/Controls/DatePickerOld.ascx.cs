/*
 * A date entry control that keeps its value as text in a single textbox and reads it back as a
 * nullable DateTime. Reading the value tries a fixed day.month.year pattern first and then falls
 * back to looser culture-based parsing. Writing the value always uses that fixed pattern, so a
 * value it writes parses on the first attempt. Disabled switches between two placeholders and
 * restyles the textbox. On both OnInit and Page_Load the control registers the client-side jQuery,
 * jQuery UI, Czech datepicker localisation and datepicker stylesheet resources.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
    {
    /// <summary>
    /// Zastaralý ovládací prvek, který se nemá využívat. V budoucnu má být nahrazen AjaxDatePickerem  
    /// </summary>
    public class DatePickerOld : UserControl
        {
        /// <summary>
        /// Disabled makes exactly one of these two placeholders visible: phEnabled when editing is
        /// allowed, phDisabled when it is not.
        /// </summary>
        protected PlaceHolder phEnabled;
        protected PlaceHolder phDisabled;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox datepicker;

        /// <summary>
        /// Day.month.four-digit-year pattern used both to format the textbox text and as the first
        /// parsing attempt.
        /// </summary>
        private string DateFormat = "dd.MM.yyyy";

        #region PROPERTIES

        /// <summary>
        /// Nullable date backed entirely by datepicker.Text; no separate field holds the value.
        /// </summary>
        public DateTime? DateValue
            {
            get
                {
                DateTime result;
                // Parsing is tried in order: the exact pattern, then any format of the current
                // culture, then any invariant-culture format. The first one that succeeds wins, so
                // text in the fixed pattern never reaches the looser parsers.
                if (DateTime.TryParseExact(datepicker.Text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                    {
                    return result;
                    }
                else if (DateTime.TryParse(datepicker.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
                    {
                    return result;
                    }
                else if (DateTime.TryParse(datepicker.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                    {
                    return result;
                    }
                // Empty or unparseable text ends up here, so the getter returns null instead of
                // throwing.
                return null;
                }
            set
                {
                // A null value blanks the textbox, which the getter then reads back as null.
                if (value != null)
                    {
                    datepicker.Text = value.Value.ToString(DateFormat);
                    }
                else
                    {
                    datepicker.Text = string.Empty;
                    }
                }
            }

        /// <summary>
        /// Write-only switch; nothing keeps the flag, so it must be set again whenever the state
        /// should change.
        /// </summary>
        public bool Disabled
            {
            set
                {
                phEnabled.Visible = !value;
                phDisabled.Visible = value;
                datepicker.Enabled = !value;
                // The CSS class follows the flag: editablefield when enabled, readonlyfield when
                // disabled.
                datepicker.CssClass = value == false ? "editablefield" : "readonlyfield";
                }
            }

        #endregion PROPERTIES

        #region EVENTS
        /// <summary>
        /// Registration runs during init and again in Page_Load, so the resources are requested in
        /// both phases of every request.
        /// </summary>
        protected override void OnInit(EventArgs e)
            {
            base.OnInit(e);
            this.RegisterJavascripts2();
            }

        protected void Page_Load(object sender, EventArgs e)
            {
            this.RegisterJavascripts2();
            }

        
        #endregion EVENTS
        #region METHODS

        /// <summary>
        /// Registers the four client resources in a fixed order: jQuery, then jQuery UI, then the
        /// Czech datepicker localisation, then the datepicker stylesheet. The localisation and the
        /// UI library need jQuery to be present already.
        /// </summary>
        private void RegisterJavascripts2()
            {
            this.RegisterJquery();
            this.RegisterJqueryUi(); // zaregistruje css a jQuery UI pro zobrazení
            this.RegisterDatepickerCs(); // zaregistruje js soubor pro český jazyk v datepickeru
            this.RegisterDatepickerCss(); // Zaregistruje css pro zobrazení datepickeru
            }


        /// <summary>
        /// Builds the script blocks from a key / markup / add-script-tags list. It then registers
        /// them through the AJAX ScriptManager when the page has one, otherwise through the classic
        /// ClientScriptManager.
        /// </summary>
        private void RegisterJavascripts()
            {
            // The third value of each entry is false because every markup string already contains
            // its own SCRIPT element. The last entry adds the stylesheet by creating a link
            // element in the document head at run time.
            List<Triple<string, string, bool>> javaScriptList = new List<Triple<string, string, bool>>()
            {
                new Triple<string, string, bool>("JQuery", string.Format("<SCRIPT Language='JavaScript' src='{0}'></SCRIPT>", ResolveUrl("~/Scripts/jquery-1.4.3.min.js")), false),
                new Triple<string, string, bool>("JQueryUI", string.Format("<SCRIPT Language='JavaScript' src='{0}'></SCRIPT>", ResolveUrl("~/Scripts/jquery-ui-1.8.5.min.js")), false),
                new Triple<string, string, bool>("JQueryUILangCs", string.Format("<SCRIPT Language='JavaScript' src='{0}'></SCRIPT>", ResolveUrl("~/Scripts/jquery.ui.datepicker-cs.js")), false),
                new Triple<string, string, bool>("JQueryUICSS", String.Format(@"
<SCRIPT language=""javascript"" type=""text/javascript"">
		var headID = document.getElementsByTagName(""head"")[0];         
		var cssNode = document.createElement('link');
		cssNode.type = 'text/css';
		cssNode.rel = 'stylesheet';
		cssNode.href = '{0}';
		cssNode.media = 'screen';
		headID.appendChild(cssNode);
</SCRIPT>"
      , ResolveUrl("~/app/KartaZajisteni/Styles/ui-lightness/jquery-ui-1.8.6.custom.css")), false)
        };

            // With a ScriptManager on the page, registration goes through it so the blocks also
            // take effect during partial-page updates.
            if (ScriptManager.GetCurrent(Page) != null)
                {
                foreach (Triple<string, string, bool> item in javaScriptList)
                    {
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), item.First, item.Second, item.Third);
                    }
                }
            else
                {
                ClientScriptManager cs = Page.ClientScript;
                foreach (Triple<string, string, bool> item in javaScriptList)
                    {
                    // Without a ScriptManager, each key is checked before registering, so a block
                    // that is already registered is not added again.
                    if (!cs.IsClientScriptBlockRegistered(item.First))
                        {
                        cs.RegisterClientScriptBlock(this.Page.GetType(), item.First, item.Second, item.Third);
                        }
                    }
                }

            }

        #endregion METHODS
        }
    }
