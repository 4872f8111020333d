namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Hlavicka
    {
        protected global::System.Web.UI.WebControls.Label lblNazev;
        protected global::System.Web.UI.WebControls.Label lblKodZajisteni;
        protected global::System.Web.UI.WebControls.Label lblVerze;
        protected global::System.Web.UI.WebControls.Label lblIDKZ;
        protected global::System.Web.UI.WebControls.Label lblSemafor;
        protected global::System.Web.UI.WebControls.Label lblZamceno;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtNazev;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNazev;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtKodZajisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtVerze;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtIDKZ;
        protected global::System.Web.UI.WebControls.Image imgZelena;
        protected global::System.Web.UI.WebControls.Image imgCervena;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbZamceno;
        protected global::System.Web.UI.WebControls.Label lblSkupinaZajisteni;
        protected global::System.Web.UI.WebControls.Label lblStav;
        protected global::System.Web.UI.WebControls.Label lblEditovano;
        protected global::System.Web.UI.WebControls.Label lblEditor;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlSkupinaZajisteni;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSkupinaZajisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtStav;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtEditovano;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtEditor;
        protected global::System.Web.UI.WebControls.Label lblTypZajisteni;
        protected global::System.Web.UI.WebControls.Label lblUznatelnostBaselII;
        protected global::System.Web.UI.WebControls.Label lblDiskont;
        protected global::System.Web.UI.WebControls.Label lblSparovanaS;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlTypZajisteni;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTypZajisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlUznatelnostBaselII;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlStatusZajisteni;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbDiskont;
        protected global::System.Web.UI.WebControls.Label lblWorkout;
        protected global::System.Web.UI.WebControls.LinkButton lbSparovanaS;
        protected global::System.Web.UI.WebControls.Label lblDrawingLimit;
        protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlDrawingLimit;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDrawingLimit;
        protected global::System.Web.UI.WebControls.Label lblPopis;
        protected global::System.Web.UI.WebControls.Label lblNahradila;
        protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPopis;
        protected global::System.Web.UI.WebControls.Panel pnlNahradila;
    }
}
