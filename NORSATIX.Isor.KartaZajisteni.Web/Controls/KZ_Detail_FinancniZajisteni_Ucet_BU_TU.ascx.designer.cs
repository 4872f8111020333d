namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_FinancniZajisteni_Ucet_BU_TU
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label lblTypBanky;

        protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDownLabel;

        protected global::System.Web.UI.WebControls.Label lblBanka;

        protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchFieldLabel;

        protected global::System.Web.UI.WebControls.Label lblBankaNazev;

        protected global::System.Web.UI.WebControls.Label lblBankaIC;

        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypBanky;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypBanky;

        protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDown;

        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlBanka;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaDdl;

        protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchField;

        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaName;

        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaIC;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaTxt;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatBanku;

        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaId;

        protected global::System.Web.UI.WebControls.Label lblCisloUctu;

        protected global::System.Web.UI.WebControls.Label lblCastka;

        protected global::System.Web.UI.WebControls.Label lblMena;

        protected global::System.Web.UI.WebControls.Label lblSyndikovaneFinancovani;

        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCisloUctu;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCisloUctu;

        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastka;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCastka;

        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMena;

        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlSyndikovaneFinancovani;

        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;

        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;

        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtIdBanka;
    }
}
