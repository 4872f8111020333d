namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni
    {
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU KZ_Detail_FinancniZajisteni_Ucet_BU_TU;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni_CennePapiry KZ_Detail_FinancniZajisteni_CennePapiry;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Historie.KZ_H_Detail_Ostatni KZ_Detail_Ostatni;
    }
}
