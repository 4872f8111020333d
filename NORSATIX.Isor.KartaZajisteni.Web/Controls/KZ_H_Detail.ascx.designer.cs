namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail
    {
        protected global::NORSATIX.Isor.Web.UI.Controls.Styles Styles;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabZajisteni;

        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lnkZajisteni;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabBasel2;

        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lnkBasel2;

        protected global::System.Web.UI.WebControls.PlaceHolder phZajisteni;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Hlavicka kz_detail_hlavicka;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabZakladniInformace;

        protected global::System.Web.UI.WebControls.LinkButton lnkZakladniInformace;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabPoskytovatele;

        protected global::System.Web.UI.WebControls.LinkButton lnkPoskytovatele;

        protected global::System.Web.UI.WebControls.PlaceHolder phZakladniInformace;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_ZakladniInformace kz_detail_zakladniinformace;

        protected global::System.Web.UI.WebControls.PlaceHolder phPoskytovatele;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Poskytovatele actual_kz_detail_poskytovatele;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Poskytovatele old_kz_detail_poskytovatele;

        protected global::System.Web.UI.WebControls.PlaceHolder phBasel2;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_BaselII kz_baselII;
    }
}
