namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Detail_Historie
    {
        protected global::System.Web.UI.WebControls.GridView gvHistorieKartyZajisteni;
    }
}
