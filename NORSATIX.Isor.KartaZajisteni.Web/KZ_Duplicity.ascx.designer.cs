namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Duplicity
    {
        protected global::System.Web.UI.WebControls.Literal litDuplicityTitle;
        protected global::System.Web.UI.WebControls.Literal lblZrusitSparovani;
        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvZajisteni;
        protected global::System.Web.UI.WebControls.Panel panDetail;
        protected global::NORSATIX.Isor.Web.UI.Controls.GridViewExtended gvListy;
        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnSparovat;
        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnZrusitSparovani;
        protected global::NORSATIX.Isor.Web.UI.Controls.IsorButton btnZpet;
    }
}
