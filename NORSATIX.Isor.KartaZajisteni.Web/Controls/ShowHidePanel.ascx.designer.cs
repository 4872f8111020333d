namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class ShowHidePanel
    {
        protected global::System.Web.UI.WebControls.HiddenField hdHidden;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgMinus;

        protected global::System.Web.UI.HtmlControls.HtmlImage imgPlus;

        protected global::System.Web.UI.WebControls.Label lblName;
    }
}
