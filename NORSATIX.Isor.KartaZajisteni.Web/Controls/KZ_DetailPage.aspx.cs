/*
 * Code-behind of a page hosting the detail user control; its empty load handler adds no behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_DetailPage : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {


        }
    }
}
