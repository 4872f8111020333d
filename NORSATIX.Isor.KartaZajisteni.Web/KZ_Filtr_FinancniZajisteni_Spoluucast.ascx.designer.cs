//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Filtr_FinancniZajisteni_Spoluucast.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Filtr_FinancniZajisteni_Spoluucast
    {
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDownLabel;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchFieldLabel;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypBanky;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDown;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlBanka;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchField;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtIC;
    }
}
