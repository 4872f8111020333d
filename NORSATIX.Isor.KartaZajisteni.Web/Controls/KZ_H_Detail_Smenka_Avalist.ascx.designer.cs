namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Smenka_Avalist
    {
        protected global::System.Web.UI.WebControls.GridView gvAvaliste;
    }
}
