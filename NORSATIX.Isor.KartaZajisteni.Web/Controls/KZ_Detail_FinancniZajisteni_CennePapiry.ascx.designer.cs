namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_FinancniZajisteni_CennePapiry
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.WebControls.Label lblEmitentNazev;
		protected global::System.Web.UI.WebControls.Label lblEmitentIC;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtEmitentNazev;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtEmitentIC;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEmitent;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatEmitenta;
		protected global::System.Web.UI.WebControls.HiddenField hdEmitentId;
		protected global::System.Web.UI.WebControls.Label lblISIN;
		protected global::System.Web.UI.WebControls.Label lblDruhAkcii;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtISIN;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvISIN;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlDruhAkcii;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDruhAkcii;
		protected global::System.Web.UI.WebControls.Label lblPodoba;
		protected global::System.Web.UI.WebControls.Label lblForma;
		protected global::System.Web.UI.WebControls.Label lblObchodovatelnost;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlPodoba;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPodoba;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlForma;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvForma;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlObchodovatelnost;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvObchodovatelnost;
		protected global::System.Web.UI.WebControls.Label lblObchodovatelnostPodrobnosti;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtObchodovatelnostPodrobnosti;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvObchodovatelnostPodrobnosti;
		protected global::System.Web.UI.WebControls.Label lblNominalniHodnotaJedneAkcie;
		protected global::System.Web.UI.WebControls.Label lblMena;
		protected global::System.Web.UI.WebControls.Label lblPocetZastavenychAkcii;
		protected global::System.Web.UI.WebControls.Label lblCelkovaNominalniHodnotaZastavenychPodilu;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtNominalniHodnotaJedneAkcie;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNominalniHodnotaJedneAkcie;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMena;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtPocetZastavenychAkcii;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtCelkovaNominalniHodnotaZastavenychPodilu;
		protected global::System.Web.UI.WebControls.Label lblDatumUzavreniZarucniSmlouvy;
		protected global::System.Web.UI.WebControls.Label lblDatumUkonceniZarucniSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
		protected global::NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
	}
}
