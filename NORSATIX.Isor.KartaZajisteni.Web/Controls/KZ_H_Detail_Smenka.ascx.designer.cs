namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Smenka
    {
        protected global::System.Web.UI.WebControls.Label lblPocetAvalistu;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlPocetAvalistu;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenka_Avalist actualAvalists;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenka_Avalist historyAvalists;
    }
}
