//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Filtr_FinancniZajisteni_CP.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_FinancniZajisteni_CP
    {
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;
    }
}
