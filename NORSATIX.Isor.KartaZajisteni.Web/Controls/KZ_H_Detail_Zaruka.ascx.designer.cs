namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka
    {
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Banky ctrlKZ_Detail_Zaruka_Banky;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Ruceni ctrlKZ_Detail_Zaruka_Ruceni;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_StatniZarukaZeZakona ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_StatniZarukaOstatni ctrlKZ_Detail_Zaruka_StatniZarukaOstatni;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Zaruka_Spoludluznik ctrlKZ_Detail_Zaruka_Spoludluznik;
        protected global::System.Web.UI.UserControl ctrlKZ_Detail_Zaruka_Financni;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Historie.KZ_H_Detail_Ostatni ctrlKZ_Detail_Ostatni;
    }
}
