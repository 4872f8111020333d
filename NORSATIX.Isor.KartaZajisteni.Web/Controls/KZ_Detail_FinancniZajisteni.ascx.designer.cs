namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_FinancniZajisteni
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_Ucet_BU_TU KZ_Detail_FinancniZajisteni_Ucet_BU_TU;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_FinancniZajisteni_CennePapiry KZ_Detail_FinancniZajisteni_CennePapiry;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Ostatni KZ_Detail_FinancniZajisteni_Ostatni;

        protected global::System.Web.UI.WebControls.Panel pZapsanoVRegistru;

        protected global::System.Web.UI.WebControls.Label lblZapsanoVRegistru;

        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlZapsanoVRegistru;
    }
}
