/*
 * A DevExpress button that drops the default theme and renders as a native button with the shared
 * "tlacitko" CSS class.
 */
using DevExpress.Web.ASPxEditors;
using DevExpress.Web;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ButtonExt: ASPxButton
    {
        public ButtonExt()
            : base()
        {
            EnableDefaultAppearance = false;
            CssClass = "tlacitko";
            Native = true;
        }
    }
}
