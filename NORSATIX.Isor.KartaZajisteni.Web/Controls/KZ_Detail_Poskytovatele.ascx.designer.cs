namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Poskytovatele
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.GridView gvPoskytovatele;

        protected global::System.Web.UI.WebControls.CheckBox cbVcetneZneplatnenych;

        protected global::System.Web.UI.WebControls.PlaceHolder phEditMode;

        protected global::System.Web.UI.WebControls.Button btnOdebrat;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow popupWindow;

        protected global::NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne.MessageBox msgZneplatnit;
    }
}
