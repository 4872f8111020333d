namespace NORSATIX.Isor.KartaZajisteni.Web.Pages
{
    public partial class KZ_Sparovani
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::AjaxControlToolkit.ToolkitScriptManager ScriptManager_MainPage;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.KZ_Sparovani kz_sparovani;
    }
}
