namespace NORSATIX.Isor.KartaZajisteni.Web
{
	public partial class KZ_Filtr_VecMovita
	{
		protected global::System.Web.UI.WebControls.Label lblKategorie;

		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlKategorie;

		protected global::System.Web.UI.WebControls.RadioButtonList rbPodkategorie;

		protected global::System.Web.UI.WebControls.Label lblOznaceni;

		protected global::System.Web.UI.WebControls.Label lblTyp;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbOznaceni;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbTyp;

		protected global::System.Web.UI.WebControls.Label lblInventarniCislo;

		protected global::System.Web.UI.WebControls.Label lblVyrobniCislo;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbInventarniCislo;

		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbVyrobniCislo;
	}
}
