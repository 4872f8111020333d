using System.Web.UI.WebControls;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku
    {
        protected Label lblTypBanky;
        protected Label lblBanka;
        protected HistoryTextBox ddlTypBanky;
        protected HistoryTextBox ddlBanka;
        protected Label lblSpoluucast;
        protected HistoryTextBox txtSpoluucast;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected Label lblCisloSmlouvy;
        protected HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected HistoryTextBox dtDatumUkonceniZarucniSmlouvy;
        protected HistoryTextBox txtCisloSmlouvy;
    }
}
