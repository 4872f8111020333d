/*
 * Turns a server-side panel into a client-side modal dialog: markup placed in the PopupContent
 * template is built into a placeholder during init, and Page_Load fills the title and show button,
 * registers jQuery and the dialog plugin, and emits code that hides the panel. Show and Close only
 * queue jQuery calls through SimpleModalPopup, which the browser runs after the response loads.
 * The show and close buttons either open and close the dialog themselves or hand the click to the
 * page through events. FindControl is widened so that controls inside the template can be found
 * from outside the control.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne
{

    public partial class PopupControl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Recreated in every Page_Load, so Show and Close can only be called after Page_Load has
        /// run in the current request; before that this field is null.
        /// </summary>
        private IPopupWindow _popupWindow;

        /// <summary>
        /// Naming container for the template's controls, so their IDs are scoped under it rather
        /// than directly under this control.
        /// </summary>
        public class PopupContentContainer : Control, INamingContainer
        {
            public string PopupContent { get; set; }
        }

        /// <summary>
        /// With a handler attached, the show button raises this event instead of opening the
        /// dialog, so opening is left to the handler, for example by calling Show.
        /// </summary>
        public event EventHandler ShowButtonClick;

        public event EventHandler CloseButtonClick;

        public string Title { get; set; }

        /// <summary>
        /// Null or empty hides the show button entirely.
        /// </summary>
        public string ButtonText { get; set; }

        public bool IsShowed { get; private set; }

        [TemplateContainer(typeof(PopupContentContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate PopupContent { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);

            // Building the template in OnInit, before view state is loaded, lets the created
            // controls restore their state and raise postback events like declared controls.
            if (PopupContent != null)
            {
                PopupContentContainer container = new PopupContentContainer();
                PopupContent.InstantiateIn(container);
                phPopupContent.Controls.Add(container);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            // An empty Title leaves the label's markup text in place.
            if (!string.IsNullOrEmpty(Title))
            {
                lblTitle.Text = Title;
            }

            if (string.IsNullOrEmpty(ButtonText))
            {
                btnPopup.Visible = false;
            }
            else
            {
                btnPopup.Text = ButtonText;
            }

            // The panel's ClientID becomes the jQuery id selector in every script this wrapper
            // emits.
            _popupWindow = new SimpleModalPopup(Page, pnlPopup.ClientID);

            ClientScriptManager cs = Page.ClientScript;
            // Registered once per page under the key JQuery, so several popups on one page share
            // one script tag, rendered as a client script block near the top of the form.
            Boolean csname = cs.IsClientScriptBlockRegistered("JQuery");
            if (!csname)
                cs.RegisterClientScriptBlock(Page.GetType(), "JQuery", string.Format("<SCRIPT Language='JavaScript' src='{0}'></SCRIPT>", ResolveUrl("~/Scripts/jquery-1.4.3.min.js")), false);

            Boolean cstype = cs.IsStartupScriptRegistered("popupScript");
            // Startup scripts render after client script blocks, so the plugin file loads after
            // jQuery is defined.
            if (!cstype)
                Page.ClientScript.RegisterStartupScript(typeof(PopupControl), "popupScript", string.Format("<script Language='javascript' src='{0}'></script>", ResolveUrl("~/Scripts/" + _popupWindow.ScriptName)), false);

            // Queues code that hides the panel on document ready, so the dialog starts hidden on
            // every request until Show queues the modal call.
            _popupWindow.Initialize();
        }

        /// <summary>
        /// Set only while the nested template search below is running; it makes a re-entry into
        /// FindControl during that search return just the base result instead of recursing again.
        /// </summary>
        private bool hledaniVSablone;

        public override Control FindControl(string id)
        {
            // The normal lookup runs first; the template is searched only when it finds nothing
            // and the template has been built.
            Control ctrl = base.FindControl(id);

            // Mono hleda i mimo vlastni naming container, a tak se sem muze vratit z obsahu sablony.
            if (ctrl == null && !hledaniVSablone && phPopupContent.Controls.Count > 0)
            {
                hledaniVSablone = true;
                ctrl = phPopupContent.FindControl(id);

                if (ctrl == null && phPopupContent.Controls.Count > 0)
                {
                    // The template's controls sit inside PopupContentContainer, itself a naming
                    // container, so the search also goes into that first child of the placeholder.
                    ctrl = phPopupContent.Controls[0].FindControl(id);
                }
                hledaniVSablone = false;
            }

            return ctrl;
        }

        /// <summary>
        /// Either the page's handler runs or the dialog opens here, never both.
        /// </summary>
        protected void BtnPopupClick(object sender, EventArgs e)
        {
            if (ShowButtonClick != null)
            {
                ShowButtonClick(this, e);
            }
            else
            {
                Show();
            }
        }

        /// <summary>
        /// Mirrors the show button: a CloseButtonClick handler replaces the built-in Close.
        /// </summary>
        protected void BtnCloseClick(object sender, EventArgs e)
        {
            if (CloseButtonClick != null)
            {
                CloseButtonClick(this, e);
            }
            else
            {
                Close();
            }
        }

        public void Show()
        {
            _popupWindow.Show();
        }

        public void Close()
        {
            _popupWindow.Close();
        }
    }

    /// <summary>
    /// Popup backend that drives the jQuery simplemodal plugin; popupContent is the client id of
    /// the element to show, and every action is sent to the browser as a script block.
    /// </summary>
    public class SimpleModalPopup : IPopupWindow
    {
        private Page _page;

        private string _popupContent;

        public SimpleModalPopup(Page page, string popupContent)
        {
            _page = page;
            _popupContent = popupContent;
        }

        public string ScriptName
        {
            get { return "jquery.simplemodal.js"; }
        }

        public void Initialize()
        {

            // Hides the element on document ready so it is not visible inline before the modal
            // call.
            runjQueryCode(string.Format("$('#{0}').hide()", _popupContent));
        }

        public void Show()
        {
            // Doubled braces are string.Format escapes for literal braces; for a ClientID of pnl1
            // the emitted call is $('#pnl1').modal({overlayCss: { backgroundColor:'#fff'
            // },appendTo: 'form'}), showing the element over a white overlay, placed inside the
            // form.
            runjQueryCode(string.Format("$('#{0}').modal({{overlayCss: {{ backgroundColor:'#fff' }},appendTo: 'form'}})", _popupContent));
        }

        public void Close()
        {
            // Closes the open simplemodal dialog through the plugin's global call, so no element
            // id is needed.
            runjQueryCode("$.modal.close();");
        }

        /// <summary>
        /// Wraps the code in a document-ready callback so it runs only once the DOM and the earlier
        /// scripts are available.
        /// </summary>
        private string getjQueryCode(string jsCodetoRun)
        {
            StringBuilder strScript = new StringBuilder();
            strScript.AppendLine("$(document).ready(function() {");
            strScript.AppendLine(jsCodetoRun);
            strScript.AppendLine(" });");
            return strScript.ToString();
        }

        private void runjQueryCode(string jsCodetoRun)
        {

            ScriptManager scriptMgr = ScriptManager.GetCurrent(_page);

            // During an async postback only scripts registered through ScriptManager reach the
            // browser with the partial update, so that path is used there and ClientScript is used
            // on full page loads.
            if (scriptMgr != null && scriptMgr.IsInAsyncPostBack)
            {
                // A fresh Guid key per call keeps each block distinct, so repeated calls in one
                // request, such as hide and then show, are all emitted instead of being dropped as
                // duplicates.
                ScriptManager.RegisterClientScriptBlock(_page, typeof(Page), Guid.NewGuid().ToString(), getjQueryCode(jsCodetoRun), true);
            }
            else
            {
                _page.ClientScript.RegisterClientScriptBlock(typeof(Page), Guid.NewGuid().ToString(), getjQueryCode(jsCodetoRun), true);
            }
        }
    }
}
