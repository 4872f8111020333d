// Stand-in for DevExpress.Utils.DefaultBoolean: a three-state flag (Default = the control's own choice).
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
