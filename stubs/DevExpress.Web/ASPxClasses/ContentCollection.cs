// Stand-in for the DevExpress content collections (PanelCollection, ContentCollection): items added to it become child controls of the owner.
using System.Collections.ObjectModel;
using System.Web.UI;

namespace DevExpress.Web.ASPxClasses
{
    public class ContentControlCollection<T> : Collection<T> where T : Control
    {
        private readonly Control owner;

        public ContentControlCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            owner.Controls.Add(item);
        }
    }
}
