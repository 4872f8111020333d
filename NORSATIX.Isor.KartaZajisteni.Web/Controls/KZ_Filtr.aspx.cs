/*
 * Hosts the ucKZFiltr control together with the toolkit script manager. The empty Page_Load adds
 * no page-level logic around the hosted filter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Filtr : System.Web.UI.Page
    {
        protected HtmlLink Link1;
        protected HtmlForm form1;
        protected AjaxControlToolkit.ToolkitScriptManager ScriptManager_MainPage;
        protected NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr ucKZFiltr;

        protected void Page_Load(object sender, EventArgs e)
        {
           
         }

    }

}
