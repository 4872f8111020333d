namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_VeciMovite
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.WebControls.Label lblKategorieMovitehoMajetku;
		protected global::System.Web.UI.WebControls.Label lblPodkategorieMovitehoMajetku;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlKategorieMovitehoMajetku;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvKategorieMovitehoMajetku;
		protected global::System.Web.UI.WebControls.RadioButtonList rbPodkategorie;
		protected global::System.Web.UI.WebControls.Label lblOznaceni;
		protected global::System.Web.UI.WebControls.Label lblTyp;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtOznaceni;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtTyp;
		protected global::System.Web.UI.WebControls.Label lblInventarniCislo;
		protected global::System.Web.UI.WebControls.Label lblVyrobniCislo;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtInventarniCislo;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtVyrobniCislo;
		protected global::System.Web.UI.WebControls.Label lblUmisteniMovitehoMajetku;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtUmisteniMovitehoMajetku;
		protected global::System.Web.UI.WebControls.Label lblMistoUlozeni;
		protected global::System.Web.UI.WebControls.Label lblKontaktniOsoba;
		protected global::System.Web.UI.WebControls.Label lbltelefonniCislo;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtMistoUlozeni;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtKontaktniOsoba;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox txtTelefonniCislo;
		protected global::System.Web.UI.WebControls.Label lblCisloPojistneSmlouvy;
		protected global::System.Web.UI.WebControls.Label lbDrivejsiPoradi;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbCisloPojistneSmlouvy;
		protected global::NORSATIX.Isor.Web.UI.Controls.DropDownList ddlDrivejsiPoradi;
		protected global::System.Web.UI.WebControls.PlaceHolder chbsPozadovaneDokumenty;
		protected global::System.Web.UI.WebControls.Label lblPozDocs;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbTechnickyPrukaz;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbTechnickaDokumentace;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbTechnickaDokumentaceLodi;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbLodniOsvedceni;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbMezinarodniOsvedceni;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbSchvaleniTypuPlavidla;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbCejchovniPrukaz;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbSchvaleniUradu;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbSchvaleniDrazniInspekce;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbProhlaseniOShode;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbStudieVlivuNaZP;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbCPKZasobam;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbZasobyZaPosledniSledovaneObdobi;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbPojisteni;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbZarazovaciProtokol;
		protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedCheckBox chbOpravkyKMajetku;
		protected global::System.Web.UI.WebControls.Label lblCountryOfCollateral;
		protected global::NORSATIX.Isor.Web.UI.Controls.TextBox tbCountryOfCollateral;
	}
}
