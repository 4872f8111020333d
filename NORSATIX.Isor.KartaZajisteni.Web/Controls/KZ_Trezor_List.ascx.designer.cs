namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Trezor_List
    {
        protected global::System.Web.UI.WebControls.Panel pnlScroll;
        protected global::System.Web.UI.WebControls.GridView gvTrezorList;
    }
}
