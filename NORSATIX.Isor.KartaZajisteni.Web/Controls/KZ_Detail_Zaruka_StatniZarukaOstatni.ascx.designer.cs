namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_StatniZarukaOstatni
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblTypRucitele;
        protected global::System.Web.UI.WebControls.Label lblZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypRucitele;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypRucitele;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtZeme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvZeme;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuPoskytujiciZeme;
        protected global::System.Web.UI.WebControls.Label lblLimitPoskytujiciZeme;
        protected global::System.Web.UI.WebControls.Label lblLimitPoskytujiciZeme_Mena;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuPoskytujiciZeme;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLimitZavazkuPosktujiciZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtLimitPoskytujiciZeme;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitPoskytujiciZeme_Mena;
        protected global::System.Web.UI.WebControls.Label lblStatemPodporovanaInstituce;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtInstituceNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtInstituceIC;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatInstituci;
        protected global::System.Web.UI.WebControls.Label lblLimitZavazkuInstituce;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimituInstituce;
        protected global::System.Web.UI.WebControls.Label lblCastkaLimituInstituce_Mena;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazkuInstituce;
        protected global::System.Web.UI.WebControls.HiddenField hdInstituce;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCastkaLimituInstituce;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlCastkaLimituInstituce_Mena;
        protected global::System.Web.UI.WebControls.Label lblGuaranteePcnt;
        protected global::System.Web.UI.WebControls.Label lblNumberOfGuaranteeAgreement;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbGuaranteePcnt;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
        protected global::System.Web.UI.WebControls.Label lbPlatnostZarukyDo;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostZarukyDo;
    }
}
