/*
 * Provides a popup window whose body comes from the PopupContent template. OnInit instantiates the
 * template inside a PopupContentContainer in phPopupContent. Show and Hide delegate to the
 * ModalPopupExtender. The cancel image hides the popup and then raises Cancel_Click. FindControl
 * falls back to searching the template content, with a flag that stops the nested search from
 * re-entering itself.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne
{
    /// <summary>
    /// ParseChildren(true) makes inner markup parse as properties, so the PopupContent element
    /// fills the template property.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class PopupWindow : UserControl
    {
        protected UpdatePanel upModalWindow;
        protected Panel pnlPopupWindow;
        protected Label lblTitle;
        protected ImageButton imgCancel;
        protected PlaceHolder phPopupContent;
        protected Button button;
        protected ModalPopupExtender popupExtender;

        public string ControlId { get; set; }
        public string Title { get; set; }
        public bool Modal { get; set; }

        [TemplateContainer(typeof(PopupContentContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate PopupContent { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            PopupContentContainer container = new PopupContentContainer();
            // PopupContent must be set in markup, because a null template would throw a
            // NullReferenceException here.
            PopupContent.InstantiateIn(container);
            // The content is added during Init so its controls exist before postback data and
            // events are processed.
            phPopupContent.Controls.Add(container);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Title))
            {
                // Without a title, a fixed default label text is shown.
                Title = "Popup window";
            }
            lblTitle.Text = Title;
        }

        public void Show()
        {
            popupExtender.Show();
        }

        public void Hide()
        {
            popupExtender.Hide();
        }

        /// <summary>
        /// This flag is true only while FindControl is searching the template content. It keeps a
        /// call that comes back into FindControl from starting the same nested search again.
        /// </summary>
        private bool hledaniVSablone;

        public override Control FindControl(string id)
        {
            Control control = base.FindControl(id);

            // Mono hleda i mimo vlastni naming container, a tak se sem muze vratit z obsahu sablony.
            if (control == null && !hledaniVSablone && phPopupContent.Controls.Count > 0)
            {
                hledaniVSablone = true;
                // The placeholder is searched first. Then the container itself is searched:
                // because it is a naming container, IDs declared in the template can be found only
                // through it.
                control = phPopupContent.FindControl(id);

                if (control == null)
                {
                    control = phPopupContent.Controls[0].FindControl(id);
                }
                // The flag is reset so that later lookups may search the template again.
                hledaniVSablone = false;
            }

            return control;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        #region Events

        public event EventHandler Cancel_Click;

        protected void imgCancel_Click(object sender, EventArgs e)
        {
            popupExtender.Hide();
            // The event is raised only when a handler is attached; the popup is hidden in either
            // case.
            if (Cancel_Click != null)
            {
                Cancel_Click(sender, e);
            }
        }

        protected void button_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region PopupContentContainer

        /// <summary>
        /// As an INamingContainer, this gives the template's controls their own ID scope, which is
        /// why the owning FindControl searches inside it.
        /// </summary>
        public class PopupContentContainer : Control, INamingContainer
        {
            public string PopupContent { get; set; }

            public override Control FindControl(string id)
            {
                return base.FindControl(id);
            }
        }
        #endregion
    }
}
