namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class TestForm
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;
    }
}
