// Stand-in for DevExpress.Web.ASPxPanel.PanelContent: the control that holds a panel's markup content.
using System.Web.UI;

namespace DevExpress.Web.ASPxPanel
{
    public class PanelContent : Control
    {
    }
}
