namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_H_Test
    {
        protected global::System.Web.UI.WebControls.Label lblTest;

        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox HistoryTextBox2;
    }
}
