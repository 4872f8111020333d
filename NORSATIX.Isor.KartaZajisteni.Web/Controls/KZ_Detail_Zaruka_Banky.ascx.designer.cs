namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_Banky
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.PlaceHolder phBanka;
        protected global::System.Web.UI.WebControls.Label lblTypBanky;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaDropDownLabel;
        protected global::System.Web.UI.WebControls.Label lblBanka;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankaSearchFieldLabel;
        protected global::System.Web.UI.WebControls.Label lblBankaNazev;
        protected global::System.Web.UI.WebControls.Label lblBankaICO;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypBanky;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypBanky;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankDropDown;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlBanka;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaDdl;
        protected global::System.Web.UI.WebControls.PlaceHolder phBankSearchField;
        protected global::System.Web.UI.WebControls.HiddenField hdBankaId;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaIC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvBankaNazev;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatBanku;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtBankaId;
        protected global::System.Web.UI.WebControls.Label lblCastka;
        protected global::System.Web.UI.WebControls.Label lblMena;
        protected global::System.Web.UI.WebControls.Label lblCustomerRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastka;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCustomerRating;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuVystavujiciBanky;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimituBanky;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuVystavujiciBanky;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLimitZavazkuVystavujiciBanky;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaLimituBanky;
        protected global::System.Web.UI.WebControls.PlaceHolder phZemeVystavujiciBanky;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuZemeVystavujiciBanky;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimituBankyZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlCastkaLimituBankyZeme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCastkaLimituBankyZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaLimituBankyZeme;
        protected global::System.Web.UI.WebControls.Label lblGuaranteePcnt;
        protected global::System.Web.UI.WebControls.Label lblNumberOfGuaranteeAgreement;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbGuaranteePcnt;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblContractCreatedResource1;
        protected global::System.Web.UI.WebControls.Label lbPlatnostZarukyDo;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostZarukyDo;
    }
}
