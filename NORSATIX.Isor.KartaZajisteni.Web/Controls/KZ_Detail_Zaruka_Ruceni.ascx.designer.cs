//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Detail_Zaruka_Ruceni.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_Ruceni
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelIC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRucitelNazev;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatRucitele;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelId;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPravo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPravo;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuRucitele;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLimitZavazkuRucitele;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCastkaLimitu;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbGuaranteePcnt;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostZarukyDo;
    }
}
