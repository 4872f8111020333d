//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Filtr_Pojisteni.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_Pojisteni
    {
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbPrijmeni;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbJmeno;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbRCICO;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbCisloPojistky;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPojistovna;
    }
}
