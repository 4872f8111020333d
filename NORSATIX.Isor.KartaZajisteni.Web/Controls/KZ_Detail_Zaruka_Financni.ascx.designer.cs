namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_Financni
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblVystavceNazev;
        protected global::System.Web.UI.WebControls.Label lblVystavceIC;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtVystavceNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtVystavceIC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvVystavce;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatVystavce;
        protected global::System.Web.UI.WebControls.HiddenField hdVystavceId;
        protected global::System.Web.UI.WebControls.Label lblCastka;
        protected global::System.Web.UI.WebControls.Label lblMena;
        protected global::System.Web.UI.WebControls.Label lblCustomerRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastka;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCustomerRating;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuVystavce;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimitu;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuVystavce;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLimitZavazkuVystavce;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaLimitu;
        protected global::System.Web.UI.WebControls.PlaceHolder phZemeVystavce;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuZeme;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimituZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlCastkaLimituZeme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCastkaLimituZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaLimituZeme;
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
