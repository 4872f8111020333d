/*
 * Describes one tab: its text, whether it is selected, and a content template. Setting the
 * template instantiates it at once into a lazily created container control. ClearContent empties
 * that container and drops it, so the next access creates a new, empty one. GetContent returns the
 * container's second child cast to the requested type.
 */
using System;
using System.Linq;
using System.Web.UI;

namespace NORSATIX.Isor.Web.UI.Controls
{
    [ParseChildren(true)]
    public class TabItem
    {
        public string Text { get; set; }

        public bool Selected { get; set; }

        private ITemplate contentTemplate;
        /// <summary>
        /// Created on first access to ContentTemplateContainer, and reset to null by ClearContent.
        /// </summary>
        private Control contentTemplateContainer;

        [System.ComponentModel.Browsable(false)]
        public Control ContentTemplateContainer
        {
            get
            {
                if (contentTemplateContainer == null)
                {
                    contentTemplateContainer = CreateContentTemplateContainer();
                }
                return contentTemplateContainer;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        [System.ComponentModel.Browsable(false)]
        public ITemplate ContentTemplate
        {
            get { return contentTemplate; }
            // Instantiation happens in the setter, so the content exists as soon as the parser
            // assigns the template; assigning null leaves the existing content in place.
            set
            {
                contentTemplate = value;
                if (contentTemplate != null)
                {
                    CreateContent();
                }
            }
        }

        private void CreateContent()
        {
            if (contentTemplate != null)
            {
                contentTemplate.InstantiateIn(ContentTemplateContainer);
            }
        }

        /// <summary>
        /// The template is not instantiated again here, so the container that follows stays empty
        /// until ContentTemplate is set again.
        /// </summary>
        internal void ClearContent()
        {
            ContentTemplateContainer.Controls.Clear();
            contentTemplateContainer = null;
        }

        /// <summary>
        /// Subclasses can override this to provide a different container control type.
        /// </summary>
        protected virtual Control CreateContentTemplateContainer()
        {
            return new Control();
        }

        /// <summary>
        /// Vraci obsah z dane polozky (tabu)
        /// </summary>
        public T GetContent<T>() where T : System.Web.UI.Control
        {
            // Always reads index 1, the second child; it throws ArgumentOutOfRangeException when
            // there are fewer than two children and returns null when that child is not a T.
            var content = this.ContentTemplateContainer.Controls[1];
            if (content is T)
                return (T)content;
            
            return null;
        }
    }
}
