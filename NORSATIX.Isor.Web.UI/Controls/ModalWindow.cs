/*
 * A Panel subclass that adds no members and renders exactly like a Panel.
 */
using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI;


namespace NORSATIX.Isor.Web.UI.Controls
{
    public class ModalWindow : Panel
    {

    }
}
