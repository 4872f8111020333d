/*
 * Displays a movable-asset record (Movitost) as pairs of current and previous values in
 * history-aware text boxes, plus a checkbox list of document items. Bind fills ActualValue from
 * the current entity and, when an old entity is given, HistoryValue from that entity. It then
 * passes the category and subcategory ids to BindHistoryCheckBox. That method adds a row to
 * cblHistory for each document item that CheckVisibility allows for the category pair. Each row
 * carries the current flag and, if an old entity exists, the old flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core.Movitosti;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public class KZ_H_Detail_VeciMovite: KZ_H_AppUserControl<Movitost>
	{
	protected Label lblKategorieMovitehoMajetku;
	protected Label lblPodkategorieMovitehoMajetku;
	protected HistoryTextBox ddlKategorieMovitehoMajetku;
	protected HistoryTextBox txtPodkategorie;
	protected Label lblOznaceni;
	protected Label lblTyp;
	protected HistoryTextBox txtOznaceni;
	protected HistoryTextBox txtTyp;
	protected Label lblInventarniCislo;
	protected Label lblVyrobniCislo;
	protected HistoryTextBox txtInventarniCislo;
	protected HistoryTextBox txtVyrobniCislo;
	protected Label lblUmisteniMovitehoMajetku;
	protected HistoryTextBox txtUmisteniMovitehoMajetku;
	protected Label lblMistoUlozeni;
	protected Label lblKontaktniOsoba;
	protected Label lbltelefonniCislo;
	protected HistoryTextBox txtMistoUlozeni;
	protected HistoryTextBox txtKontaktniOsoba;
	protected HistoryTextBox txtTelefonniCislo;
	protected CheckBoxList chbItems;
	protected HistoryCheckBoxList cblHistory;

	protected void Page_Load(object sender, EventArgs e)
	{

	}

	public override void Bind(Movitost actualEntity, Movitost oldEntity)
	{
		// The subcategory label and box depend only on the current entity's PodkategorieId; the
		// old entity's subcategory never affects their visibility.
		if (actualEntity.PodkategorieId != null )
		{
			lblPodkategorieMovitehoMajetku.Visible = true;
			txtPodkategorie.Visible = true;
		}
		else
		{
			this.lblPodkategorieMovitehoMajetku.Visible = false;
			this.txtPodkategorie.Visible = false;
		}

		// UmisteniAdr below is assigned as it is, while the other values go through ToString.
		this.txtInventarniCislo.ActualValue = actualEntity.InventarniCislo.ToString();
		this.txtKontaktniOsoba.ActualValue = actualEntity.KontaktniOsoba.ToString();
		this.txtMistoUlozeni.ActualValue = actualEntity.UmisteniMistoUlozeni.ToString();
		this.txtOznaceni.ActualValue = actualEntity.Oznaceni.ToString();
		this.txtTelefonniCislo.ActualValue = actualEntity.Telefon.ToString();
		this.txtTyp.ActualValue = actualEntity.Typ.ToString();
		this.txtUmisteniMovitehoMajetku.ActualValue = actualEntity.UmisteniAdr;
		this.txtVyrobniCislo.ActualValue = actualEntity.VyrobniCislo.ToString();
		this.ddlKategorieMovitehoMajetku.ActualValue = actualEntity.Kategorie.ToString();

		// Visibility above is keyed on PodkategorieId, but the text comes from Podkategorie; when
		// that is null the box's ActualValue is left as it was.
		if (actualEntity.Podkategorie != null)
		{
			this.txtPodkategorie.ActualValue = actualEntity.Podkategorie.ToString();
		}

		// Computed once and passed on, so BindHistoryCheckBox can decide per row whether to read
		// from the old entity.
		bool oldEntityIsNull = oldEntity == null;

		// Without an old entity no HistoryValue is written, and the boxes show only current
		// values.
		if (!oldEntityIsNull)
		{
			this.txtInventarniCislo.HistoryValue = oldEntity.InventarniCislo.ToString();
			this.txtKontaktniOsoba.HistoryValue = oldEntity.KontaktniOsoba.ToString();
			this.txtMistoUlozeni.HistoryValue = oldEntity.UmisteniMistoUlozeni.ToString();
			this.txtOznaceni.HistoryValue = oldEntity.Oznaceni.ToString();
			this.txtTelefonniCislo.HistoryValue = oldEntity.Telefon.ToString();
			this.txtTyp.HistoryValue = oldEntity.Typ.ToString();
			this.txtUmisteniMovitehoMajetku.HistoryValue = oldEntity.UmisteniAdr;
			this.txtVyrobniCislo.HistoryValue = oldEntity.VyrobniCislo.ToString();
			this.ddlKategorieMovitehoMajetku.HistoryValue = oldEntity.Kategorie.ToString();

			if (oldEntity.Podkategorie != null)
			{
				this.txtPodkategorie.HistoryValue = oldEntity.Podkategorie.ToString();
			}
		}
		
		KZ_Movitosti_DynamicFields dynamicFields = new KZ_Movitosti_DynamicFields();

		// A missing category id becomes -1 before the category lookup, while the subcategory id
		// stays nullable and goes through unchanged.
		var idKategorie = -1;
		if (actualEntity.KategorieId != null)
		{
			idKategorie = actualEntity.KategorieId.Value;
		}

		var idPodKategorie = actualEntity.PodkategorieId;

		// Runs after the text boxes are filled and adds rows to cblHistory for the resolved
		// category.
		this.BindHistoryCheckBox(idKategorie, idPodKategorie, actualEntity, oldEntity, oldEntityIsNull);
	}

	/// <summary>
	/// Checks sixteen document items in a fixed order, so the rows appear in that order. For each
	/// item the category pair allows, it adds a row with its Czech caption, the current flag and
	/// the old flag. When oldEntityUndefined is true, null is passed as the old flag.
	/// </summary>
	private void BindHistoryCheckBox(int idKategorie, int? idPodKategorie, Movitost actualEntity, Movitost originalOldEntity,
		bool oldEntityUndefined)
	{
		var oldEntity = originalOldEntity;

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.TechnickyPrukaz, idKategorie, idPodKategorie))
		{
			// The ternary keeps oldEntity from being dereferenced when no old entity was given;
			// that row then gets null as its history flag.
			this.cblHistory.Add("Technický průkaz", actualEntity.TechnickyPrukaz, oldEntityUndefined ? null : oldEntity.TechnickyPrukaz);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.TechnickaDokumentace, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Technická dokumentace (nákres, základní technické parametry)", actualEntity.TechnickaDokumentace, oldEntityUndefined ? null : oldEntity.TechnickaDokumentace);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.TechnickaDokumentaceKLodi, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Technická dokumentace k lodi", actualEntity.TechnickaDokumentaceKLodi, oldEntityUndefined ? null : oldEntity.TechnickaDokumentaceKLodi);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.LodniOsvedceni, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Lodní osvědčení", actualEntity.LodniOsvedceni, oldEntityUndefined ? null : oldEntity.LodniOsvedceni);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.MezinarodniOsvedceniProRekreacniPlavidla, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Mezinárodní osvědčení pro rekreační plavidla", actualEntity.MezinarOsvedcProRekrPlavidla, oldEntityUndefined ? null : oldEntity.MezinarOsvedcProRekrPlavidla);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.SchvaleniTypuPlavidla, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Schválení typu plavidla", actualEntity.SchvaleniTypuPlavidla, oldEntityUndefined ? null : oldEntity.SchvaleniTypuPlavidla);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.CejchovniPrukaz, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Cejchovní průkaz", actualEntity.CejchovniPrukaz, oldEntityUndefined ? null : oldEntity.CejchovniPrukaz);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.SchvaleniUraduProCivilniLetectvi, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Schválení úřadu pro civilní letectví", actualEntity.SchvaleniUraduProCivilniLetectvi, oldEntityUndefined ? null : oldEntity.SchvaleniUraduProCivilniLetectvi);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.SchvaleniDrazniInspekce, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Schválení drážní inspekce", actualEntity.SchvaleniDrazniInspekce, oldEntityUndefined ? null : oldEntity.SchvaleniDrazniInspekce);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.ProhlaseniOShode, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Prohlášení o shodě", actualEntity.ProhlaseniOShode, oldEntityUndefined ? null : oldEntity.ProhlaseniOShode);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.StudieVlivuNaZivotniProstredi, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Studie vlivu na životní prostředí (EIA), IPPC", actualEntity.StudieVlivuNaZivotniProstredi, oldEntityUndefined ? null : oldEntity.StudieVlivuNaZivotniProstredi);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.CPKZasobam, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("CP k zásobám", actualEntity.CejchovniPrukazKZasobam, oldEntityUndefined ? null : oldEntity.CejchovniPrukazKZasobam);
		}

		// The bitmap member name ZasobiZaPosledniSledovaneObdobi differs from the property
		// ZasobyZaPoslSledObdobi, so search for both when changing this item.
		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.ZasobiZaPosledniSledovaneObdobi, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Zásoby za poslední sledované období (měsíc, čtvrtletí, 15 měsíců)", actualEntity.ZasobyZaPoslSledObdobi, oldEntityUndefined ? null : oldEntity.ZasobyZaPoslSledObdobi);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.Pojisteni, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Pojištění (ztráta, zničení, poškození, odcizení + všeobecné obchodní podmínky)", actualEntity.Pojisteni, oldEntityUndefined ? null : oldEntity.Pojisteni);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.ZarazovaciProtokol, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Zařazovací protokol do majetku účet 02x", actualEntity.ZarazovaciProtokolDoMajUcet02x, oldEntityUndefined ? null : oldEntity.ZarazovaciProtokolDoMajUcet02x);
		}

		if (this.CheckVisibility(KategorieMovitostiItemsBitmap.OpravkyKMajetku, idKategorie, idPodKategorie))
		{
			this.cblHistory.Add("Oprávky k majetku účet 08x", actualEntity.OpravkyKMajetku_Ucet08x, oldEntityUndefined ? null : oldEntity.OpravkyKMajetku_Ucet08x);
		}
	}

	/// <summary>
	/// Creates a new KZ_Movitosti_DynamicFields on each call and resolves the category from the id
	/// pair, then asks whether the item's bitmap flag is visible for that category.
	/// BindHistoryCheckBox calls it once per item, which gives sixteen lookups per Bind.
	/// </summary>
	private bool CheckVisibility(KategorieMovitostiItemsBitmap kategorieMovitostiItemsBitmap, int idKategorie, int? idPodKategorie)
	{
		var dynamicFields = new KZ_Movitosti_DynamicFields();
		return dynamicFields.IsVisible(kategorieMovitostiItemsBitmap, dynamicFields.GetCategoryById(idKategorie, idPodKategorie));
	}
	}
}
