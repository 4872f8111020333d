/*
 * Test page that, on load, shows any stored session id in a browser alert. On button click, it
 * pushes its own path onto the navigation stack and redirects.
 */
using cz.belletix.isor.Utils;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class Test : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            object idZajisteni = Session["IdZajisteni"];
            if (idZajisteni != null)
            {
                // The cast to long throws an InvalidCastException if the session holds a boxed
                // value of another type, such as int.
                this.ClientScript.RegisterStartupScript(typeof(System.Web.UI.Page), "alert", "alert('idZajisteni=" + ((long) idZajisteni).ToString() + "')");
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            NavigationStack.GetNS().PushUrl(Request.Url.AbsolutePath, Request.Url.AbsolutePath);

            string url = "http://localhost/Frame/app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fKZ_Filtr.ascx&KodUloha=CS";
            this.Session.Add("RedirectUrl", "http://localhost/Frame/app/KartaZajisteni/Test.aspx");
            // Passing false keeps the redirect from ending the response with a
            // ThreadAbortException, so the rest of the page lifecycle still runs.
            this.Response.Redirect(url, false);
        }
    }
}
