/*
 * An ASP.NET user control that edits a FinancniZajisteniCennePapiry entity. Bind copies the
 * issuer, the contract dates, the nominal value, the share count and the currency into the inputs.
 * GetData clears the entity and then reads those inputs back into it. The issuer is chosen through
 * a popup partner picker, whose Done event fills the issuer name, its IC and the hidden id. The
 * total nominal value is nominal × count. It is computed on the server when binding and in the
 * browser by a script registered in OnInit.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList : KZ_AppUserControl<FinancniZajisteniCennePapiry>
	{
		#region Events
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			RegisterJavaScripts();
		}
		private void RegisterJavaScripts()
		{
			var ctrlName = "PrepocetCastkaCelkem";
			// The script embeds the three text boxes' ClientID values, so its lookups match this
			// instance's rendered inputs. With a nominal of 100 and a count of 5, it writes 500
			// into the total box.
			var script = string.Format(
@"
	function PrepocetCastkaCelkem() {{
		var nominal = $get('{0}');
		var pocet = $get('{1}');
		var celkem = $get('{2}');

		celkem.value = nominal.value * pocet.value;
	}}
", this.txtNominalniHodnotaJedneAkcie.ClientID, this.txtPocetZastavenychAkcii.ClientID, this.txtCelkovaNominalniHodnotaZastavenychPodilu.ClientID);

			// The final true asks the framework to wrap the code in script tags.
			var scriptList = new List<Quadruple<Control, string, string, bool>>() {
				new Quadruple<Control, string, string, bool>(Page, ctrlName, script, true)
			};

			// With a ScriptManager present, registration goes through it so the block also reaches
			// the client on UpdatePanel partial postbacks. Otherwise the page's
			// ClientScriptManager is used, and a block already registered under the same key is
			// skipped.
			if (ScriptManager.GetCurrent(Page) != null)
			{
				foreach (var item in scriptList)
					ScriptManager.RegisterClientScriptBlock(item.First, item.First.GetType(), item.Second, item.Third, item.Fourth);
			}
			else
			{
				var ctrl = Page.ClientScript;

				foreach (var item in scriptList)
				{
					if (!ctrl.IsClientScriptBlockRegistered(item.Second))
						ctrl.RegisterClientScriptBlock(item.First.GetType(), item.Second, item.Third, item.Fourth);
				}
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// Validators are initialised on every request, postbacks included, while the code list
			// is bound only on the first request.
			InitValidators();
 

			if (!IsPostBack)
			{
				BindCiselniky();
			}
		}

		private void InitValidators()
		{
			ValidationHelper.Initialize(this.rfvEmitent, "valGroup", "Emitent");
			ValidationHelper.Initialize(this.rfvMena, "valGroup", "Mena", ((int)TypBanky.NEVYPLNEN).ToString());
			ValidationHelper.Initialize(this.rfvNominalniHodnotaJedneAkcie, "valGroup", "Nominální hodnota jedné akcie");
		}

		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			// Only KZ_Edit makes the date pickers editable. The other inputs go through the base
			// SetScreenMode.
			dtDatumUzavreniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.KZ_Edit);
			dtDatumUkonceniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.KZ_Edit);

			SetScreenMode(txtNominalniHodnotaJedneAkcie, screenMode);
			SetScreenMode(ddlMena, screenMode);
			SetScreenMode(txtPocetZastavenychAkcii, screenMode);

			// Hiding the search button outside edit mode removes the only way shown here to change
			// the issuer.
			btnVyhledatEmitenta.Visible = screenMode == KZ_ScreenMode.KZ_Edit;
		}
 
		#endregion

		#region CONTROL EVENTS
		protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
		{
			// The popup is closed and the panel refreshed before any checks, so it closes even
			// when nothing was picked.
			btnVyhledatEmitenta.Hide();
			UpdatePanel1.Update();

			// Only the first selected partner is used, and any others are ignored.
			if (e.Partneri.Count > 0)
			{
				NORSATIX.Isor.KartaZajisteni.Common.Partner p = e.Partneri[0];

				if (p == null)
					return;

				this.txtEmitentNazev.Text = p.ToString();
				this.txtEmitentIC.Text = p.IcoRc.ToString();
				// GetData parses this hidden value back into EmitentId.
				this.hdEminentId.Value = p.Id.ToString();
			}
		}

		protected void OnCancel_Click(object sender, EventArgs e)
		{
			// The nested picker is looked up by its fixed ID inside the popup and then cleared.
			KZ_Partner_Vyber vyberPartnera = (KZ_Partner_Vyber)btnVyhledatEmitenta.FindControl("KZ_Partner_Vyber1");
			vyberPartnera.ClearControl();
		}
		#endregion


		#region Public Method
		public override void BindCiselniky()
		{ 
			//mena 
			ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", this.CodeLanguage);
			ddlMena.DataValueField = "Id"; 
			ddlMena.DataTextField = "DisplayField"; 
			ddlMena.DataBind(); 
		}


		public override void Bind(FinancniZajisteniCennePapiry entity)
		{
			// An empty string here makes the TryParse in GetData leave EmitentId null.
			this.hdEminentId.Value = entity.EmitentId.HasValue ? entity.EmitentId.Value.ToString() : string.Empty;

			if (entity.Emitent != null)
			{
				txtEmitentNazev.Text = entity.Emitent.ToString();
				txtEmitentIC.Text = entity.Emitent.IcoRc;
			}

			dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
			dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
 
			this.txtNominalniHodnotaJedneAkcie.Text = entity.NominalniHodnotaJedneAkcie.ToString();
			this.txtPocetZastavenychAkcii.Text = entity.PocetZastavenychAkcii.ToString();

			// With no MenaId, the drop-down keeps whatever selection it already has.
			if (entity.MenaId != null)
				SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlMena, (int)entity.MenaId);

			// The total is recomputed from the text just written, not read from the entity.
			PrepocetCelkovaHodnota();
		}

		public override void GetData(ref FinancniZajisteniCennePapiry entity)
		{
			// Clearing first means unparsable or empty inputs end up null instead of keeping
			// earlier values. MenaId is not among the cleared fields and is set only when the
			// drop-down has a value.
			ClearEntity(ref entity);
             
			// emitent
			long emitentId;
			if (long.TryParse(this.hdEminentId.Value, out emitentId))
				entity.EmitentId = emitentId;
 
			if (dtDatumUzavreniZarucniSmlouvy.DateValue != null)
				entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue.Value;

			if (dtDatumUkonceniZarucniSmlouvy.DateValue != null)
				entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue.Value;

			int selectedMena;
			if (!string.IsNullOrEmpty(this.ddlMena.SelectedValue))
			{
				selectedMena = Convert.ToInt32(this.ddlMena.SelectedValue);

				// The NEVYPLNEN currency entry maps to a null MenaId.
				if (selectedMena != (int)Ciselnik_Mena.Mena.NEVYPLNEN)
				{
					entity.MenaId = selectedMena;
				}
				else
					entity.MenaId = null;
			}

			// Text that is empty or does not parse leaves the value null.
			int pocetAkcii;
			if (int.TryParse(this.txtPocetZastavenychAkcii.Text, out pocetAkcii))
				entity.PocetZastavenychAkcii = pocetAkcii;

			decimal nominalniHodnota;
			// decimal.TryParse uses the current culture, so under a Czech culture "12,5" parses as
			// 12.5.
			if (decimal.TryParse(this.txtNominalniHodnotaJedneAkcie.Text, out nominalniHodnota))
				entity.NominalniHodnotaJedneAkcie = nominalniHodnota;

		}

		private static void ClearEntity(ref FinancniZajisteniCennePapiry entity)
		{
			entity.EmitentId = null;
			entity.DatumUzavreni = null;
			entity.DatumUkonceni = null;
			entity.PocetZastavenychAkcii = null; 
			entity.NominalniHodnotaJedneAkcie = null;  
		} 
		#endregion


		#region PRIVATE METTHODS

		private void PrepocetCelkovaHodnota()
		{
			decimal celkemNominalHodnota = new decimal(0);

			decimal nominalHodnotaJedneAkcie = new decimal(0);
			int pocetAkcii = 0;
			// A failed parse leaves 0, so an empty count gives a total of 0. A count of "3" with a
			// nominal of "250" gives 750.
			Int32.TryParse(this.txtPocetZastavenychAkcii.Text, out pocetAkcii);
			decimal.TryParse(this.txtNominalniHodnotaJedneAkcie.Text, out nominalHodnotaJedneAkcie);
			 
			celkemNominalHodnota = pocetAkcii * nominalHodnotaJedneAkcie;

			this.txtCelkovaNominalniHodnotaZastavenychPodilu.Text = celkemNominalHodnota.ToString();
		}

		#endregion
	}
}
