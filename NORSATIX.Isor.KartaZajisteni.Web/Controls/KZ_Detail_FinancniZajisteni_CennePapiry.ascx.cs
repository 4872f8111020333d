/*
 * Code-behind for a user control that shows and edits a FinancniZajisteniCennePapiry entity. On
 * each request Page_Load sets up the validators, and only on the first load it fills the code-list
 * dropdowns. Bind copies the entity into text boxes, dropdowns and date pickers. GetData first
 * clears the entity, then copies back only the inputs that are filled in. The total nominal value
 * is computed in two places: on the server in Bind, and in the browser by a registered script that
 * multiplies the two inputs. The chosen emitter's id goes through hdEmitentId, which Bind or
 * VyberPartnera_Done fills and GetData reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using NORSATIX.Isor.Common.Data;

using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.isor.Frame;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_FinancniZajisteni_CennePapiry : KZ_AppUserControl<FinancniZajisteniCennePapiry>, IKZControl
	{
		/// <summary>
		/// The bond type hides the total field and relabels the three share captions for bonds;
		/// every other type shows the field again and restores the share wording. Separately, the
		/// ISIN required validator is turned off only for FinancniFakultaNaCenneCP.
		/// </summary>
		public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typZajisteni, SkupinyZajisteni skupina)
		{
			if (typZajisteni == SkupinyZajisteni_Typy.FinancniFakultaNaDluhopisy)
			{
				this.txtCelkovaNominalniHodnotaZastavenychPodilu.HideByCss();
				this.lblCelkovaNominalniHodnotaZastavenychPodilu.HideByCss();

				this.lblDruhAkcii.Text = "Druh dluhopisů";
				this.lblNominalniHodnotaJedneAkcie.Text = "Nominální hodnota jednoho dluhopisu";
				this.lblPocetZastavenychAkcii.Text = "Počet zastavených dluhopisů";
			}
			else
			{
				this.lblCelkovaNominalniHodnotaZastavenychPodilu.ShowByCss();
				this.txtCelkovaNominalniHodnotaZastavenychPodilu.ShowByCss();

				this.lblDruhAkcii.Text = "Druh akcií";
				this.lblNominalniHodnotaJedneAkcie.Text = "Nominální hodnota jedné akcie";
				this.lblPocetZastavenychAkcii.Text = "Počet zastavených akcií";
			}

			if (typZajisteni == SkupinyZajisteni_Typy.FinancniFakultaNaCenneCP)
			{
				this.rfvISIN.Enabled = false;
			}
		}

		/// <summary>
		/// InitValidators runs on every request, postbacks included. The lists are bound only on
		/// the first load, so a postback does not rebind them and reset the user's selections.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			InitValidators();

			if (!IsPostBack)
			{
				BindCiselniky();
			}
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			// This runs in OnInit because the script embeds the ClientIDs of three text boxes.
			this.RegisterJavaScripts();
		}

		private void RegisterJavaScripts()
		{
			// Each Quadruple holds the registering control, the script key, the script body and
			// the flag that asks for script tags around it. In the browser, "250" * "4" gives 1000
			// through JavaScript number coercion, and non-numeric input gives NaN.
			List<Quadruple<Control, string, string, bool>> scripts = new List<Quadruple<Control, string, string, bool>>()
			{
				new Quadruple<Control, string, string, bool>(
					Page,
					"PrepocetCastkaCelkem",
					String.Format(@"
	function PrepocetCastkaCelkem() {{
		var nominal = $get('{0}');
		var pocet = $get('{1}');
		var celkem = $get('{2}');

		celkem.value = nominal.value * pocet.value;
	}}
", this.txtNominalniHodnotaJedneAkcie.ClientID, this.txtPocetZastavenychAkcii.ClientID, this.txtCelkovaNominalniHodnotaZastavenychPodilu.ClientID),
					true)
			};

			// With a ScriptManager on the page, its RegisterClientScriptBlock is used so the
			// script also reaches the page during UpdatePanel partial postbacks. Without one, the
			// page's ClientScript is used.
			if (ScriptManager.GetCurrent(this.Page) != null)
			{
				foreach (var script in scripts)
				{
					ScriptManager.RegisterClientScriptBlock(script.First, script.First.GetType(), script.Second, script.Third, script.Fourth);
				}
			}
			else
			{
				ClientScriptManager cs = Page.ClientScript;

				foreach (var script in scripts)
				{
					// The key check uses the Page type by default, which matches the type
					// script.First.GetType() passes when registering.
					if (!cs.IsClientScriptBlockRegistered(script.Second))
					{
						cs.RegisterClientScriptBlock(script.First.GetType(), script.Second, script.Third, script.Fourth);
					}
				}
			}
		}

		/// <summary>
		/// Every validator joins "valGroup". The dropdown validators also get
		/// NORMAL_DDL_NOT_SELECTED, the same value GetData maps to a null MenaId.
		/// </summary>
		private void InitValidators()
		{
			ValidationHelper.Initialize(this.rfvEmitent, "valGroup", "Emitent");
			ValidationHelper.Initialize(this.rfvForma, "valGroup", "Forma", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(this.rfvPodoba, "valGroup", "Podoba", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(this.rfvDruhAkcii, "valGroup", "Druh akcií", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(this.rfvObchodovatelnost, "valGroup", "Obchodovatelnost", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(this.rfvMena, "valGroup", "Mena", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(this.rfvISIN, "valGroup", "ISIN");
			ValidationHelper.Initialize(this.rfvNominalniHodnotaJedneAkcie, "valGroup", "Nominální hodnota jedné akcie");
			ValidationHelper.Initialize(this.rfvObchodovatelnostPodrobnosti, "valGroup", "Obchodovatelnost - podrobnosti");
		}

		/// <summary>
		/// Only Update mode makes the dates and fields editable and shows the emitter search
		/// button; any other mode makes them read-only. The per-control overload is inherited from
		/// the base class.
		/// </summary>
		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			this.dtDatumUzavreniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Update);
			this.dtDatumUkonceniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Update);

			this.btnVyhledatEmitenta.Visible = (screenMode == KZ_ScreenMode.Update);

			SetScreenMode(this.txtISIN, screenMode);
			SetScreenMode(this.ddlDruhAkcii, screenMode);
			SetScreenMode(this.ddlPodoba, screenMode);
			SetScreenMode(this.ddlForma, screenMode);
			SetScreenMode(this.ddlObchodovatelnost, screenMode);
			SetScreenMode(this.txtObchodovatelnostPodrobnosti, screenMode);
			SetScreenMode(this.txtNominalniHodnotaJedneAkcie, screenMode);
			SetScreenMode(this.ddlMena, screenMode);
			SetScreenMode(this.txtPocetZastavenychAkcii, screenMode);
		}

		/// <summary>
		/// Server-side counterpart of the client script. A failed TryParse leaves 0, so an empty or
		/// invalid input makes the total "0". For example, "3" and "250.5" give 751.5, parsed with
		/// the current culture's decimal separator.
		/// </summary>
		private void PrepocetCelkovaHodnota()
		{
			decimal numTotal = 0;

			decimal nominalniHodnotaJedneAkcie = 0;
			int pocetZastavenychAkcii = 0;

			Int32.TryParse(txtPocetZastavenychAkcii.Text, out pocetZastavenychAkcii);
			Decimal.TryParse(txtNominalniHodnotaJedneAkcie.Text, out nominalniHodnotaJedneAkcie);

			numTotal = pocetZastavenychAkcii * nominalniHodnotaJedneAkcie;

			txtCelkovaNominalniHodnotaZastavenychPodilu.Text = numTotal.ToString();
		}

		/// <summary>
		/// The popup is hidden and UpdatePanel1 is refreshed before the result is read. Only the
		/// first selected partner is used; an empty list or a null first entry leaves the emitter
		/// fields unchanged.
		/// </summary>
		protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
		{
			btnVyhledatEmitenta.Hide();
			UpdatePanel1.Update();

			if (e.Partneri.Count > 0)
			{
				var partner = e.Partneri[0];
				if (partner == null)
				{
					return;
				}

				this.txtEmitentNazev.Text = partner.ToString();
				this.txtEmitentIC.Text = partner.IcoRc.ToString();

				this.hdEmitentId.Value = partner.Id.ToString();
			}
		}

		protected void OnCancel_Click(object sender, EventArgs e)
		{
			// This assumes the popup contains a child named KZ_Partner_Vyber1 of type
			// KZ_Partner_Vyber.
			KZ_Partner_Vyber ucVyber = (KZ_Partner_Vyber)this.btnVyhledatEmitenta.FindControl("KZ_Partner_Vyber1");
			ucVyber.ClearControl();
		}

		/// <summary>
		/// When Emitent is null, the emitter fields and hidden id keep whatever they already held.
		/// Null numeric values render as an empty string, because Nullable.ToString() returns ""
		/// for null.
		/// </summary>
		public override void Bind(FinancniZajisteniCennePapiry entity)
		{
			if (entity.Emitent != null)
			{
				this.txtEmitentNazev.Text = entity.Emitent.ToString();
				this.txtEmitentIC.Text = entity.Emitent.IcoRc;

				this.hdEmitentId.Value = entity.EmitentId.ToString();
			}

			this.txtISIN.Text = entity.Isin;

			this.txtObchodovatelnostPodrobnosti.Text = entity.ObchodovatelnostPodrobnosti;
			this.txtNominalniHodnotaJedneAkcie.Text = entity.NominalniHodnotaJedneAkcie.ToString();
			this.txtPocetZastavenychAkcii.Text = entity.PocetZastavenychAkcii.ToString();

			this.dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
			this.dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;

			// This must come after the nominal value and count text boxes are filled, because
			// PrepocetCelkovaHodnota reads them back.
			if (entity.TypZajisteniUI != SkupinyZajisteni_Typy.FinancniFakultaNaDluhopisy)
			{
				this.PrepocetCelkovaHodnota();
			}


			// A dropdown is selected only when its id has a value; otherwise it keeps its current
			// selection.
			if (entity.DruhAkciiId.HasValue)
			{
				this.SelectCiselnikDdlValue<Ciselnik_DruhAkcii>(this.ddlDruhAkcii, entity.DruhAkciiId.GetValueOrDefault());
			}

			if (entity.PodobaId.HasValue)
			{
				this.SelectCiselnikDdlValue<Ciselnik_PodobaCennehoPapiru>(this.ddlPodoba, entity.PodobaId.GetValueOrDefault());
			}

			if (entity.FormaId.HasValue)
			{
				this.SelectCiselnikDdlValue<Ciselnik_FormaCennehoPapiru>(this.ddlForma, entity.FormaId.GetValueOrDefault());
			}

			if (entity.Obchodovatelnost.HasValue)
			{
				SelectCiselnikAnoNeDdlValue(this.ddlObchodovatelnost, entity.Obchodovatelnost);
			}

			if (entity.MenaId.HasValue)
			{
				this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlMena, entity.MenaId.GetValueOrDefault());
			}
		}

		/// <summary>
		/// ClearEntity runs first so that a blank input yields null instead of a stale value.
		/// Convert.ToInt32, ToDecimal and ToInt64 throw on text they cannot parse. The total field
		/// is never read back.
		/// </summary>
		public override void GetData(ref FinancniZajisteniCennePapiry entity)
		{
			ClearEntity(ref entity);

			if (!string.IsNullOrEmpty(this.txtISIN.Text))
			{
				entity.Isin = this.txtISIN.Text;
			}

			if (!string.IsNullOrEmpty(this.ddlDruhAkcii.SelectedValue))
			{
				entity.DruhAkciiId = Convert.ToInt32(this.ddlDruhAkcii.SelectedValue);
			}

			if (!string.IsNullOrEmpty(this.ddlPodoba.SelectedValue))
			{
				entity.PodobaId = Convert.ToInt32(this.ddlPodoba.SelectedValue);
			}

			if (!string.IsNullOrEmpty(this.ddlForma.SelectedValue))
			{
				entity.FormaId = Convert.ToInt32(this.ddlForma.SelectedValue);
			}

			if (!string.IsNullOrEmpty(ddlObchodovatelnost.SelectedValue))
			{
				entity.Obchodovatelnost = Ciselnik_AnoNe.GetById(ddlObchodovatelnost.SelectedValue);
			}

			if (!string.IsNullOrEmpty(this.txtObchodovatelnostPodrobnosti.Text))
			{
				entity.ObchodovatelnostPodrobnosti = this.txtObchodovatelnostPodrobnosti.Text;
			}

			if (!string.IsNullOrEmpty(this.txtNominalniHodnotaJedneAkcie.Text))
			{
				entity.NominalniHodnotaJedneAkcie = Convert.ToDecimal(this.txtNominalniHodnotaJedneAkcie.Text);
			}

			// The placeholder value NORMAL_DDL_NOT_SELECTED is stored as a null MenaId rather than
			// as an id.
			if (!string.IsNullOrEmpty(this.ddlMena.SelectedValue))
			{
				int i = Convert.ToInt32(this.ddlMena.SelectedValue);
				if (i != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
				{
					entity.MenaId = i;
				}
				else
				{
					entity.MenaId = null;
				}
			}

			if (!string.IsNullOrEmpty(this.txtPocetZastavenychAkcii.Text))
			{
				entity.PocetZastavenychAkcii = Convert.ToInt32(this.txtPocetZastavenychAkcii.Text);
			}

			if (this.dtDatumUzavreniZarucniSmlouvy.DateValue.HasValue)
			{
				entity.DatumUzavreni = this.dtDatumUzavreniZarucniSmlouvy.DateValue.Value;
			}

			if (this.dtDatumUkonceniZarucniSmlouvy.DateValue.HasValue)
			{
				entity.DatumUkonceni = this.dtDatumUkonceniZarucniSmlouvy.DateValue.Value;
			}

			// This id comes from Bind or from VyberPartnera_Done; the name and IC text boxes are
			// not read back.
			if (!string.IsNullOrEmpty(this.hdEmitentId.Value))
			{
				entity.EmitentId = Convert.ToInt64(this.hdEmitentId.Value);
			}
		}

		/// <summary>
		/// Resets to null each of the twelve properties GetData can set, so the two lists must
		/// change together.
		/// </summary>
		private static void ClearEntity(ref FinancniZajisteniCennePapiry entity)
		{
			entity.Isin = null;
			entity.DruhAkciiId = null;
			entity.PodobaId = null;
			entity.FormaId = null;
			entity.Obchodovatelnost = null;
			entity.ObchodovatelnostPodrobnosti = null;
			entity.NominalniHodnotaJedneAkcie = null;
			entity.MenaId = null;
			entity.PocetZastavenychAkcii = null;
			entity.DatumUzavreni = null;
			entity.DatumUkonceni = null;

			entity.EmitentId = null;
		}

		/// <summary>
		/// All five lists use the same pattern: items from ZajisteniBll.GetCiselnikList for
		/// this.CodeLanguage, with Id as the value and DisplayField as the text. Called only on the
		/// first load from Page_Load.
		/// </summary>
		public override void BindCiselniky()
		{
			this.ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", this.CodeLanguage);
			this.ddlMena.DataValueField = "Id";
			this.ddlMena.DataTextField = "DisplayField";
			this.ddlMena.DataBind();

			this.ddlDruhAkcii.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_DruhAkcii>(Db.GetConnectionDB(), "", this.CodeLanguage);
			this.ddlDruhAkcii.DataValueField = "Id";
			this.ddlDruhAkcii.DataTextField = "DisplayField";
			this.ddlDruhAkcii.DataBind();

			this.ddlObchodovatelnost.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), "", this.CodeLanguage);
			this.ddlObchodovatelnost.DataValueField = "Id";
			this.ddlObchodovatelnost.DataTextField = "DisplayField";
			this.ddlObchodovatelnost.DataBind();

			this.ddlPodoba.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_PodobaCennehoPapiru>(Db.GetConnectionDB(), "", this.CodeLanguage);
			this.ddlPodoba.DataValueField = "Id";
			this.ddlPodoba.DataTextField = "DisplayField";
			this.ddlPodoba.DataBind();

			this.ddlForma.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_FormaCennehoPapiru>(Db.GetConnectionDB(), "", this.CodeLanguage);
			this.ddlForma.DataValueField = "Id";
			this.ddlForma.DataTextField = "DisplayField";
			this.ddlForma.DataBind();
		}
	}
}
