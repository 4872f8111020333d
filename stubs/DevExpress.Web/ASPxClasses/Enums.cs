// Stand-in for the DevExpress.Web.ASPxClasses popup enumerations used by the portal.
namespace DevExpress.Web.ASPxClasses
{
    public enum CloseAction
    {
        CloseButton,
        OuterMouseClick,
        MouseOut,
        None
    }

    public enum PopupAction
    {
        None,
        LeftMouseClick,
        RightMouseClick,
        MouseOver
    }

    public enum PopupHorizontalAlign
    {
        NotSet,
        LeftSides,
        Center,
        RightSides,
        OutsideLeft,
        OutsideRight,
        WindowCenter
    }

    public enum PopupVerticalAlign
    {
        NotSet,
        Above,
        TopSides,
        Middle,
        BottomSides,
        Below,
        WindowCenter
    }
}
