//------------------------------------------------------------------------------
// Ovladaci prvky z KZ_Detail_Zaruka_StatniZarukaZeZakona.ascx.
//------------------------------------------------------------------------------

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_StatniZarukaZeZakona
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelIC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRucitelNazev;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatRucitele;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtRucitelId;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuPoskytujiciZeme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLimitZavazkuPoskytujiciZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCastkaLimituPoskytujiciZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtZakon;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPopis;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbGuaranteePcnt;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostZarukyDo;
    }
}
