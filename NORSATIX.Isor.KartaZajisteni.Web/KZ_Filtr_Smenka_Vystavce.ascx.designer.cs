//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Filtr_Smenka_Vystavce.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_Smenka_Vystavce
    {
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;
    }
}
