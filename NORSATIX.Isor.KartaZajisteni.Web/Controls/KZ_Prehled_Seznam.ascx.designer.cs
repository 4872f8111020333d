namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Prehled_Seznam
    {
        protected global::System.Web.UI.WebControls.Label lblTitulek;

        protected global::System.Web.UI.WebControls.Label lblTooManyItems;

        protected global::System.Web.UI.WebControls.Panel pnlScroll;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_FinZajisteni_BU_TU;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_FinZajisteni_SpoluucastNaRiziku;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_FinZajisteni_PodilovyList;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_FinZajisteni_CennePapiry;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_Nemovitost;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gvSeznamKZ_Movitost;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Pojisteni;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_BankovniZaruka;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_Ruceni;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_StatniZarukaZeZakona;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_StatniZarukaOstatni;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_Spoludluznik;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Zaruky_Financni;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Ostatni;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Pohledavky;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Smeny_Avaliste;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Smeny_Vystavce;

        protected global::NORSATIX.Isor.Web.UI.Controls.SortableGridView gv_SeznamKZ_Mismatch;
    }
}
