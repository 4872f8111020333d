namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class Test
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
