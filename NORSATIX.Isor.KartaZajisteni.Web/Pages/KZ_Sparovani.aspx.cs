/*
 * Code-behind for a page with an empty Page_Load that hosts a toolkit script manager and a
 * KZ_Sparovani control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Pages
{
    public partial class KZ_Sparovani : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
