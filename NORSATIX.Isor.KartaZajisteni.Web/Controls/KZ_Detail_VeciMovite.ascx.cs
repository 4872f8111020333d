/*
 * A user control that shows and edits one movable-asset record (Movitost). Categories are loaded
 * for the record's collateral type. Subcategories are loaded for the chosen category. A set of
 * required-document checkboxes is shown or hidden for the chosen category and subcategory pair.
 * Bind fills every control from the entity through RebindKategorie, the change handlers re-run the
 * subcategory and checkbox steps, and GetData clears the entity and copies the control values
 * back. The click-blocking attributes are added only if the subcategory list is already disabled
 * when it is bound, so the mode set through SetScreenMode before a bind decides whether they
 * appear.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.KartaZajisteni.Web.Core.Movitosti;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_VeciMovite : KZ_AppUserControl<Movitost>
	{
		/// <summary>
		/// Holds the mode last passed to SetScreenMode; it is null until that method is first
		/// called.
		/// </summary>
		private KZ_ScreenMode? currentScreenMode = null;
		protected void Page_Load(object sender, EventArgs e)
		{
			// The priority code list is bound only on the first request, because binding it again
			// on a postback would reset the user's selection in ddlDrivejsiPoradi.
			if (!IsPostBack)
			{
				BindCiselniky();
			}			
			
			// Validators are set up on every request, postbacks included.
			InitValidators();
		}

		private void InitValidators()
		{
			// The not-selected sentinel passed here is the same number that GetData turns into a
			// null KategorieId.
			ValidationHelper.Initialize(rfvKategorieMovitehoMajetku, "valGroup", "Kategorie", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
		}

		/// <summary>
		/// Any mode other than Edit makes the document checkboxes read-only and disables the
		/// subcategory list. Text boxes and dropdowns go through the inherited SetScreenMode
		/// overload.
		/// </summary>
		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			currentScreenMode = screenMode;
			// For example, View or any other non-Edit mode gives true, so every checkbox below
			// becomes read-only.
			var isReadOnly = screenMode != KZ_ScreenMode.Edit;
			chbTechnickyPrukaz.ReadOnly = isReadOnly;
			chbTechnickaDokumentace.ReadOnly = isReadOnly;
			chbTechnickaDokumentaceLodi.ReadOnly = isReadOnly;
			chbLodniOsvedceni.ReadOnly = isReadOnly;
			chbMezinarodniOsvedceni.ReadOnly = isReadOnly;
			chbSchvaleniTypuPlavidla.ReadOnly = isReadOnly;
			chbCejchovniPrukaz.ReadOnly = isReadOnly;
			chbSchvaleniUradu.ReadOnly = isReadOnly;
			chbSchvaleniDrazniInspekce.ReadOnly = isReadOnly;
			chbProhlaseniOShode.ReadOnly = isReadOnly;
			chbStudieVlivuNaZP.ReadOnly = isReadOnly;
			chbCPKZasobam.ReadOnly = isReadOnly;
			chbZasobyZaPosledniSledovaneObdobi.ReadOnly = isReadOnly;
			chbPojisteni.ReadOnly = isReadOnly;
			chbZarazovaciProtokol.ReadOnly = isReadOnly;
			chbOpravkyKMajetku.ReadOnly = isReadOnly;
			SetScreenMode(tbCisloPojistneSmlouvy, screenMode);
			// The radio list is switched by Enabled rather than a read-only flag, and
			// BindSubKategorie checks that same property to decide whether to block clicks.
			rbPodkategorie.Enabled = screenMode == KZ_ScreenMode.Edit;
			SetScreenMode(ddlKategorieMovitehoMajetku, screenMode);
			SetScreenMode(ddlDrivejsiPoradi, screenMode);
			SetScreenMode(txtOznaceni, screenMode);
			SetScreenMode(txtTyp, screenMode);
			SetScreenMode(txtInventarniCislo, screenMode);
			SetScreenMode(txtVyrobniCislo, screenMode);
			SetScreenMode(txtUmisteniMovitehoMajetku, screenMode);
			SetScreenMode(txtMistoUlozeni, screenMode);
			SetScreenMode(txtKontaktniOsoba, screenMode);
			SetScreenMode(txtTelefonniCislo, screenMode);
		}

		/// <summary>
		/// Resolves the category and optional subcategory to a KategorieMovitostiBitmap value. It
		/// then shows the header label and each checkbox whose item flag IsVisible reports for that
		/// value.
		/// </summary>
		private void SetItemsVisibility(int idKategorie, int? idSubKategorie)
		{
			var dynamicFields = new KZ_Movitosti_DynamicFields();
			var category = dynamicFields.GetCategoryById(idKategorie, idSubKategorie);
			// Everything is hidden first, so on the None path no checkbox from a previously
			// selected category stays visible.
			HideCheckboxes();
			if (category == KategorieMovitostiBitmap.None)
			{
				return;
			}
			lblPozDocs.Visible = true;
			chbTechnickyPrukaz.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.TechnickyPrukaz, category);
			chbTechnickaDokumentace.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.TechnickaDokumentace, category);
			chbTechnickaDokumentaceLodi.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.TechnickaDokumentaceKLodi, category);
			chbLodniOsvedceni.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.LodniOsvedceni, category);
			chbMezinarodniOsvedceni.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.MezinarodniOsvedceniProRekreacniPlavidla, category);
			chbSchvaleniTypuPlavidla.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.SchvaleniTypuPlavidla, category);
			chbCejchovniPrukaz.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.CejchovniPrukaz, category);
			chbSchvaleniUradu.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.SchvaleniUraduProCivilniLetectvi, category);
			chbSchvaleniDrazniInspekce.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.SchvaleniDrazniInspekce, category);
			chbProhlaseniOShode.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.ProhlaseniOShode, category);
			chbStudieVlivuNaZP.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.StudieVlivuNaZivotniProstredi, category);
			chbCPKZasobam.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.CPKZasobam, category);
			chbZasobyZaPosledniSledovaneObdobi.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.ZasobiZaPosledniSledovaneObdobi, category);
			chbPojisteni.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.Pojisteni, category);
			chbZarazovaciProtokol.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.ZarazovaciProtokol, category);
			chbOpravkyKMajetku.Visible = dynamicFields.IsVisible(KategorieMovitostiItemsBitmap.OpravkyKMajetku, category);
		}

		private void HideCheckboxes()
		{
			lblPozDocs.Visible = false;
			chbTechnickyPrukaz.Visible = false;
			chbTechnickaDokumentace.Visible = false;
			chbTechnickaDokumentaceLodi.Visible = false;
			chbLodniOsvedceni.Visible = false;
			chbMezinarodniOsvedceni.Visible = false;
			chbSchvaleniTypuPlavidla.Visible = false;
			chbCejchovniPrukaz.Visible = false;
			chbSchvaleniUradu.Visible = false;
			chbSchvaleniDrazniInspekce.Visible = false;
			chbProhlaseniOShode.Visible = false;
			chbStudieVlivuNaZP.Visible = false;
			chbCPKZasobam.Visible = false;
			chbZasobyZaPosledniSledovaneObdobi.Visible = false;
			chbPojisteni.Visible = false;
			chbZarazovaciProtokol.Visible = false;
			chbOpravkyKMajetku.Visible = false;
		}

		/// <summary>
		/// When kategorieId is null, the category is read from the dropdown's selected value, and
		/// Int32.Parse throws if that value is empty or not a number. The first item is selected by
		/// default and then overridden by subkategorieId when one is given.
		/// </summary>
		private void BindSubKategorie(int? kategorieId, int? subkategorieId)
		{
			List<NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Podkategorie> podKategorie = new List<NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Podkategorie>();

			if (kategorieId.HasValue)
				podKategorie = ZajisteniBll.GetList_Ciselnik_PodkategorieMovitosti_Podle_IdKategorieMovitosti(cz.belletix.isor.Frame.Db.GetConnectionDB(), kategorieId.Value, CodeLanguage);
			else
				podKategorie = ZajisteniBll.GetList_Ciselnik_PodkategorieMovitosti_Podle_IdKategorieMovitosti(cz.belletix.isor.Frame.Db.GetConnectionDB(), Int32.Parse(ddlKategorieMovitehoMajetku.SelectedValue), CodeLanguage);
			rbPodkategorie.DataSource = podKategorie;

			rbPodkategorie.DataValueField = "Id";
			rbPodkategorie.DataTextField = "DisplayField";
			rbPodkategorie.DataBind();
			// SelectedIndex -1 clears the selection, so SelectedValue becomes empty and BindItems
			// then passes a null subcategory.
			if (podKategorie != null && podKategorie.Count > 0)
			{
				lblPodkategorieMovitehoMajetku.Visible = true;
				rbPodkategorie.SelectedIndex = 0;
			}
			else
			{
				lblPodkategorieMovitehoMajetku.Visible = false;
				rbPodkategorie.SelectedIndex = -1;
			}

			// ListControl throws if this value is not among the bound items.
			if (subkategorieId.HasValue)
				rbPodkategorie.SelectedValue = subkategorieId.Value.ToString();

			// When the list is disabled, the onclick attribute goes on each item after DataBind,
			// because binding rebuilds the items. It cancels the browser's handling of a click on the item.
			if (!rbPodkategorie.Enabled)
			{
				foreach (ListItem item in rbPodkategorie.Items)
				{
					item.Attributes.Add("onclick", "event.returnValue = false;");
				}
			}
		}

		/// <summary>
		/// Returns false when the collateral type has no categories. In that case the dropdown is
		/// emptied and switched to View, and the caller skips subcategories and documents;
		/// EnableKategorieDropdownList can reopen it.
		/// </summary>
		private bool BindKategorie(NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy typZajisteni)
		{
			var kategorie = ZajisteniBll.GetList_Ciselnik_KategorieMovitosti_Podle_IdTypuZajisteni(cz.belletix.isor.Frame.Db.GetConnectionDB(), (int)typZajisteni, "", CodeLanguage);
			
			if (kategorie == null || kategorie.Count <= 0)
			{
				// The dropdown is cleared so that values from a previous collateral type don't
				// remain selectable.
				ddlKategorieMovitehoMajetku.Items.Clear();
				if (ddlKategorieMovitehoMajetku.Enabled)
					SetScreenMode(ddlKategorieMovitehoMajetku, KZ_ScreenMode.View);
				return false;
			}
			ddlKategorieMovitehoMajetku.DataSource = kategorie;
			ddlKategorieMovitehoMajetku.DataValueField = "Id";
			ddlKategorieMovitehoMajetku.DataTextField = "DisplayField";
			// After binding, the first category is preselected, so BindItems always has a value to
			// parse when categories exist.
			ddlKategorieMovitehoMajetku.DataBind();

			if (kategorie != null && kategorie.Count > 0)
				ddlKategorieMovitehoMajetku.SelectedIndex = 0;
			else
				ddlKategorieMovitehoMajetku.SelectedIndex = -1;
			return true;
		}

		/// <summary>
		/// The category value is parsed with Int32.Parse, so a category must be selected. For
		/// example, a subcategory value "5" gives SetItemsVisibility(category, 5), while an empty
		/// radio selection makes TryParse fail and passes null.
		/// </summary>
		private void BindItems()
		{
			int subKategorieId = -1;
			bool hasSubKategorie = Int32.TryParse(rbPodkategorie.SelectedValue, out subKategorieId);

			if (hasSubKategorie)
				SetItemsVisibility(Int32.Parse(ddlKategorieMovitehoMajetku.SelectedValue), subKategorieId);
			else
				SetItemsVisibility(Int32.Parse(ddlKategorieMovitehoMajetku.SelectedValue), null);
		}

		/// <summary>
		/// Order matters here. SelectedValue can only be set after BindKategorie has rebuilt the
		/// items, and it must be set before BindSubKategorie and BindItems read it. With a null
		/// kategorieId, the subcategories follow the first category in the dropdown.
		/// </summary>
		public void RebindKategorie(NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy typZajisteni, int? kategorieId, int? subkategorieId)
		{
			var hasCategories = BindKategorie(typZajisteni);
			if (kategorieId.HasValue)
				ddlKategorieMovitehoMajetku.SelectedValue = kategorieId.Value.ToString();

			// The document placeholder is hidden first and shown again only when categories exist,
			// so an empty category list leaves no stale checkboxes on screen.
			chbsPozadovaneDokumenty.Visible = false;
					
			if (hasCategories)
			{				
				BindSubKategorie(kategorieId, subkategorieId);							
				chbsPozadovaneDokumenty.Visible = true;
				BindItems();
			}
			else
			{
				// Without categories the subcategory radios and their label are removed as well.
				lblPodkategorieMovitehoMajetku.Visible = false;				
				rbPodkategorie.Items.Clear();
			}
		}

		/// <summary>
		/// Undoes the View mode that BindKategorie forces when the category list came back empty.
		/// </summary>
		public void EnableKategorieDropdownList()
		{
			SetScreenMode(ddlKategorieMovitehoMajetku, KZ_ScreenMode.Edit);
		}

		/// <summary>
		/// A new category invalidates the old subcategories. The list is rebuilt from the dropdown
		/// with its first item selected, and then checkbox visibility is recomputed.
		/// </summary>
		protected void ddlKategorieMovitehoMajetku_onselectedindexchanged(object sender, EventArgs e)
		{
			BindSubKategorie(null, null);
			BindItems();
		}

		/// <summary>
		/// A subcategory change only affects which document checkboxes are visible.
		/// </summary>
		protected void rbPodkategorie_onselectedindexchanged(object sender, EventArgs e)
		{
			BindItems();
		}		

		/// <summary>
		/// RebindKategorie runs first so that the category and subcategory lists exist before
		/// anything else is filled. The entity's collateral type id is cast to
		/// SkupinyZajisteni_Typy for the category lookup.
		/// </summary>
		public override void Bind(Movitost entity)
		{
			RebindKategorie((NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy)entity.TypZajisteniId, entity.KategorieId, entity.PodkategorieId);
			txtOznaceni.Text = entity.Oznaceni;
			txtTyp.Text = entity.Typ;
			txtInventarniCislo.Text = entity.InventarniCislo;
			txtVyrobniCislo.Text = entity.VyrobniCislo;			
			txtUmisteniMovitehoMajetku.Text = entity.UmisteniAdr;
			txtMistoUlozeni.Text = entity.UmisteniMistoUlozeni;
			txtKontaktniOsoba.Text = entity.KontaktniOsoba;			
			txtTelefonniCislo.Text = entity.Telefon;
			tbCisloPojistneSmlouvy.Text = entity.CisloSmlouvy;
			// The country name is looked up from its code only when a code exists. Otherwise
			// tbCountryOfCollateral keeps whatever text it already had.
			if (!string.IsNullOrEmpty(entity.CountryOfCollateral))
			{
				tbCountryOfCollateral.Text = NORSATIX.Isor.Common.Lists.Country.GetCountryName(cz.belletix.isor.Frame.Db.GetConnectionDB(), entity.CountryOfCollateral);
			}

			// A null flag is shown unchecked. Because GetData writes Checked back, an unset flag
			// comes back as false after a round trip through this control.
			chbCejchovniPrukaz.Checked = (entity.CejchovniPrukaz.HasValue) ? entity.CejchovniPrukaz.Value : false;
			chbCPKZasobam.Checked = (entity.CejchovniPrukazKZasobam.HasValue) ? entity.CejchovniPrukazKZasobam.Value : false;
			chbLodniOsvedceni.Checked = (entity.LodniOsvedceni.HasValue) ? entity.LodniOsvedceni.Value : false;
			chbMezinarodniOsvedceni.Checked = (entity.MezinarOsvedcProRekrPlavidla.HasValue) ? entity.MezinarOsvedcProRekrPlavidla.Value : false;
			chbOpravkyKMajetku.Checked = (entity.OpravkyKMajetku_Ucet08x.HasValue) ? entity.OpravkyKMajetku_Ucet08x.Value : false;
			chbPojisteni.Checked = (entity.Pojisteni.HasValue) ? entity.Pojisteni.Value : false;
			chbProhlaseniOShode.Checked = (entity.ProhlaseniOShode.HasValue) ? entity.ProhlaseniOShode.Value : false;
			chbSchvaleniDrazniInspekce.Checked = (entity.SchvaleniDrazniInspekce.HasValue) ? entity.SchvaleniDrazniInspekce.Value : false;
			chbSchvaleniTypuPlavidla.Checked = (entity.SchvaleniTypuPlavidla.HasValue) ? entity.SchvaleniTypuPlavidla.Value : false;
			chbSchvaleniUradu.Checked = (entity.SchvaleniUraduProCivilniLetectvi.HasValue) ? entity.SchvaleniUraduProCivilniLetectvi.Value : false;
			chbStudieVlivuNaZP.Checked = (entity.StudieVlivuNaZivotniProstredi.HasValue) ? entity.StudieVlivuNaZivotniProstredi.Value : false;
			chbTechnickaDokumentace.Checked = (entity.TechnickaDokumentace.HasValue) ? entity.TechnickaDokumentace.Value : false;
			chbTechnickaDokumentaceLodi.Checked = (entity.TechnickaDokumentaceKLodi.HasValue) ? entity.TechnickaDokumentaceKLodi.Value : false;
			chbTechnickyPrukaz.Checked = (entity.TechnickyPrukaz.HasValue) ? entity.TechnickyPrukaz.Value : false;
			chbZarazovaciProtokol.Checked = (entity.ZarazovaciProtokolDoMajUcet02x.HasValue) ? entity.ZarazovaciProtokolDoMajUcet02x.Value : false;
			chbZasobyZaPosledniSledovaneObdobi.Checked = (entity.ZasobyZaPoslSledObdobi.HasValue) ? entity.ZasobyZaPoslSledObdobi.Value : false;

			// An empty priority code selects the first list item instead of looking up a value.
			if (string.IsNullOrEmpty(entity.ZastPravoPoradi))
				ddlDrivejsiPoradi.SelectedIndex = 0;
			else
				ddlDrivejsiPoradi.SelectedValue = entity.ZastPravoPoradi;
		}

		/// <summary>
		/// Every checkbox value is written whether or not the box is visible, so a hidden box keeps
		/// the value that Bind loaded. For example, with the sentinel category selected,
		/// KategorieId becomes null, and with no subcategory radio selected, PodkategorieId stays
		/// null.
		/// </summary>
		public override void GetData(ref Movitost entity)
		{
			// Clearing first means any field not set below ends up null instead of keeping its
			// earlier value.
			ClearEntity(ref entity);
			if (ddlKategorieMovitehoMajetku.SelectedValue != null && ddlKategorieMovitehoMajetku.SelectedValue != "")
			{
				var id = Convert.ToInt32(ddlKategorieMovitehoMajetku.SelectedValue);
				if (id == KZ_Validators.NORMAL_DDL_NOT_SELECTED)
					entity.KategorieId = null;
				else
					entity.KategorieId = id;
			}
			entity.Oznaceni = txtOznaceni.Text;
			if (rbPodkategorie.SelectedValue != null && rbPodkategorie.SelectedValue != "")
				entity.PodkategorieId = Convert.ToInt32(rbPodkategorie.SelectedValue);
			entity.Typ = txtTyp.Text;
			entity.InventarniCislo = txtInventarniCislo.Text;
			entity.VyrobniCislo = txtVyrobniCislo.Text;
			entity.UmisteniAdr = txtUmisteniMovitehoMajetku.Text;
			entity.UmisteniMistoUlozeni = txtMistoUlozeni.Text;
			entity.KontaktniOsoba = txtKontaktniOsoba.Text;
			entity.Telefon = txtTelefonniCislo.Text;

			entity.CejchovniPrukaz = chbCejchovniPrukaz.Checked;
			entity.CejchovniPrukazKZasobam = chbCPKZasobam.Checked;
			entity.LodniOsvedceni = chbLodniOsvedceni.Checked;
			entity.MezinarOsvedcProRekrPlavidla = chbMezinarodniOsvedceni.Checked;
			entity.OpravkyKMajetku_Ucet08x = chbOpravkyKMajetku.Checked;
			entity.Pojisteni = chbPojisteni.Checked;
			entity.ProhlaseniOShode = chbProhlaseniOShode.Checked;
			entity.SchvaleniDrazniInspekce = chbSchvaleniDrazniInspekce.Checked;
			entity.SchvaleniTypuPlavidla = chbSchvaleniTypuPlavidla.Checked;
			entity.SchvaleniUraduProCivilniLetectvi = chbSchvaleniUradu.Checked;
			entity.StudieVlivuNaZivotniProstredi = chbStudieVlivuNaZP.Checked;
			entity.TechnickaDokumentace = chbTechnickaDokumentace.Checked;
			entity.TechnickaDokumentaceKLodi = chbTechnickaDokumentaceLodi.Checked;
			entity.TechnickyPrukaz = chbTechnickyPrukaz.Checked;
			entity.ZarazovaciProtokolDoMajUcet02x = chbZarazovaciProtokol.Checked;
			entity.ZasobyZaPoslSledObdobi = chbZasobyZaPosledniSledovaneObdobi.Checked;
			// An empty contract number leaves CisloSmlouvy null from ClearEntity rather than
			// storing an empty string.
			if (!string.IsNullOrEmpty(tbCisloPojistneSmlouvy.Text))
				entity.CisloSmlouvy = tbCisloPojistneSmlouvy.Text;
			entity.ZastPravoPoradi = ddlDrivejsiPoradi.SelectedValue;
		}

		/// <summary>
		/// Sets to null every field that GetData can fill, and also CountryOfCollateral.
		/// </summary>
		private static void ClearEntity(ref Movitost entity)
		{
			entity.KategorieId = null;
			entity.Oznaceni = null;
			entity.PodkategorieId = null;
			entity.Typ = null;
			entity.InventarniCislo = null;
			entity.VyrobniCislo = null;			
			entity.UmisteniAdr = null;
			entity.UmisteniMistoUlozeni = null;
			entity.KontaktniOsoba = null;
			entity.Telefon = null;
			entity.CejchovniPrukaz = null;
			entity.CejchovniPrukazKZasobam = null;
			entity.LodniOsvedceni = null;
			entity.MezinarOsvedcProRekrPlavidla = null;
			entity.OpravkyKMajetku_Ucet08x = null;
			entity.Pojisteni = null;
			entity.ProhlaseniOShode = null;
			entity.SchvaleniDrazniInspekce = null;
			entity.SchvaleniTypuPlavidla = null;
			entity.SchvaleniUraduProCivilniLetectvi = null;
			entity.StudieVlivuNaZivotniProstredi = null;
			entity.TechnickaDokumentace = null;
			entity.TechnickaDokumentaceKLodi = null;
			entity.TechnickyPrukaz = null;
			entity.ZarazovaciProtokolDoMajUcet02x = null;
			entity.ZasobyZaPoslSledObdobi = null;
			entity.CisloSmlouvy = null;
			entity.ZastPravoPoradi = null;
			entity.CountryOfCollateral = null;
		}

		/// <summary>
		/// The priority list uses the string Kod as its value, which matches the string
		/// ZastPravoPoradi that Bind selects and GetData stores.
		/// </summary>
		public override void BindCiselniky()
		{
			ddlDrivejsiPoradi.DataSource = ZajisteniBll.GetCiselnikList<NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_PravoPoradi>(cz.belletix.isor.Frame.Db.GetConnectionDB(), CodeLanguage);
			ddlDrivejsiPoradi.DataValueField = "Kod";
			ddlDrivejsiPoradi.DataTextField = "DisplayField";
			ddlDrivejsiPoradi.DataBind();
		}
	}
}
