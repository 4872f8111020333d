namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Smenka_Vystavce
    {
        protected global::System.Web.UI.WebControls.Label lblVystavceNazevPrijmeni;
        protected global::System.Web.UI.WebControls.Label lblVystavceIcoRc;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVystavceNazevPrijmeni;
        protected global::NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtVystavceIcoRc;
    }
}
