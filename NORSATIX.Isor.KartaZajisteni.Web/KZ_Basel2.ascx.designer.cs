namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Basel2
    {
        protected global::System.Web.UI.WebControls.Label lblTooManyItems;

        protected global::System.Web.UI.WebControls.Panel pnlScroll;

        protected global::System.Web.UI.WebControls.GridView gvBasel2List;
    }
}
