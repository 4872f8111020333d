/*
 * A standard ASP.NET button that starts with the shared "tlacitko" CSS class, which markup can
 * override.
 */
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public class IsorButton: Button
    {
        public IsorButton()
            : base()
        {
            CssClass = "tlacitko";
        }
    }
}
