namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka
    {
        protected KZ_Detail_Zaruka_Banky ctrlKZ_Detail_Zaruka_Banky;

        protected KZ_Detail_Zaruka_Ruceni ctrlKZ_Detail_Zaruka_Ruceni;

        protected KZ_Detail_Zaruka_StatniZarukaZeZakona ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona;

        protected KZ_Detail_Zaruka_StatniZarukaOstatni ctrlKZ_Detail_Zaruka_StatniZarukaOstatni;

        protected KZ_Detail_Zaruka_Spoludluznik ctrlKZ_Detail_Zaruka_Spoludluznik;

        protected KZ_Detail_Zaruka_Financni ctrlKZ_Detail_Zaruka_Financni;
    }
}
