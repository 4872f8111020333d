namespace NORSATIX.Isor.KartaZajisteni.Web.Obecne
{
    public partial class DatePickerAjax
    {
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox dtp;
        protected global::System.Web.UI.WebControls.ImageButton img;
        protected global::AjaxControlToolkit.CalendarExtender cex;
    }
}
