// Stand-in for the DevExpress.Web.ASPxClasses popup enumerations used by the portal.
namespace DevExpress.Web.ASPxClasses
{
    public enum CloseAction
    {
        CloseButton,
        OuterMouseClick,
        MouseOut
    }

    public enum PopupAction
    {
        LeftMouseClick,
        MouseOver
    }

    public enum PopupHorizontalAlign
    {
        Center
    }

    public enum PopupVerticalAlign
    {
        Above
    }
}
