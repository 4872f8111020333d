/*
 * Provides the edit panel for one insurance record on a collateral card: it fills the insurer and
 * currency drop-downs, copies a Pojisteni entity into the inputs (Bind) and reads them back
 * (GetData), and fills the insured party from a partner-search popup. The insurer list depends on
 * the collateral type, so PerformActionAfterControlTypeSelection has to bind it before Bind can
 * preselect a stored insurer. Screen mode switches the inputs between editable and read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Common.Utils;
using System.Data;
using Utils;
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_Pojisteni : KZ_AppUserControl<Data.Pojisteni>, IKZControl
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// The currency list is bound only on the first load and kept across postbacks by view
			// state, while the validators are set up on every load.
			if (IsPostBack == false)
			{
				BindCiselniky();
			}

			InitValidators();
		}

		private void InitValidators()
		{
			ValidationHelper.Initialize(rfvCastkaPojistneSmlouvy, "valGroup", "Částka pojištění");
			ValidationHelper.Initialize(rfvCisloPojistneSmlouvy, "valGroup", "Číslo pojištění");
			// The two drop-down validators get the not-selected sentinel, the same value GetData
			// treats as no choice.
			ValidationHelper.Initialize(rfvMenaPojisteni, "valGroup", "Měna", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
			ValidationHelper.Initialize(rfvPojistenyNazevPrijmeni, "valGroup", "Pojištěný");
			ValidationHelper.Initialize(rfvNazevPojistovny, "valGroup", "Název pojištovny", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
		}
		#region CISELNIKY
		public override void BindCiselniky()
		{
			ddlMenaPojisteni.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", this.CodeLanguage);
			ddlMenaPojisteni.DataValueField = "Id";
			ddlMenaPojisteni.DataTextField = "DisplayField";
			ddlMenaPojisteni.DataBind();
		}

		/// <summary>
		/// Reloads the insurer list for the chosen collateral type and ignores the group argument;
		/// Bind can only select a stored insurer once this list holds it.
		/// </summary>
		public void PerformActionAfterControlTypeSelection(Common.SkupinyZajisteni_Typy typ, Common.SkupinyZajisteni skupina)
		{
			List<Ciselnik_Pojistovny> ciselnikList = ZajisteniBll.GetCiselnikList<Ciselnik_Pojistovny>(Db.GetConnectionDB(), "", CodeLanguage);
			switch (typ)
			{
				// Each case keeps only insurers whose Kod matches, and HIP08, HIP09 and HIP10
				// share one code. The Where queries run lazily, at the DataBind call below.
				case SkupinyZajisteni_Typy.HIP02: //Hypotéka ÚSC na úvěry bytových družstev a poskytovatelů služeb
					#region pojištění
					{

						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS06");

					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP07: //Hypotéka ÚSC na úvěry obecním a bytovým družstvům
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS09");
					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP06: //Hypotéka ÚSC na úvěry obecním prodejnám a firmám ovládaným obcí
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS15" || x.Kod == "C_TC_COLINS10");
					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP09: //Hypotéka ÚSC na úvěry městským a obecním nájemním bytovým domům a městským (obecním) nemocnicím
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS20");
					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP08: //Hypotéka ÚSC na úvěry místním komunikacím a parkovacím domům
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS20");
					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP10: //Hypotéka ÚSC na městské tržnice a infrastrukturní služby
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS20");
					}
					#endregion
					break;
				case SkupinyZajisteni_Typy.HIP15: //Bankovní záruka ÚSC 
					#region pojištění
					{
						dllNazevPojistovny.DataSource = ciselnikList.Where(x => x.Kod == "C_TC_COLINS03");
					}
					#endregion
					break;
				default:
					// Any other type, including those without a case here, shows every insurer.
					dllNazevPojistovny.DataSource = ciselnikList;
					break;
			}

			dllNazevPojistovny.DataValueField = "Id";
			dllNazevPojistovny.DataTextField = "DisplayField";
			dllNazevPojistovny.DataBind();
		}
		#endregion
		/// <summary>
		/// Nastavení aktivity ovládacích prvků v rámci nastaveného způsobu editace historie
		/// </summary>
		/// <param name="screenMode"></param>
		public void SetScreenMode(Common.KZ_ScreenMode screenMode)
		{
			// The partner-search popup is shown only in EDIT mode, and the two date pickers are
			// read-only in any other mode.
			btnVyhledatPojisteneho.Visible = screenMode == KZ_ScreenMode.EDIT;

			dtDatumUkonceniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.EDIT);
			dtDatumUzavreniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.EDIT);

			// The remaining inputs go through the inherited per-control overload of SetScreenMode.
			SetScreenMode(dllNazevPojistovny, screenMode);
			SetScreenMode(txtTypPojisteni, screenMode);
			SetScreenMode(txtCisloPojistneSmlouvy, screenMode);
			SetScreenMode(txtCastkaPojisteni, screenMode);
			SetScreenMode(ddlMenaPojisteni, screenMode);
			SetScreenMode(txtPopisObjektuPojisteni, screenMode);
			SetScreenMode(tbApprovedLimitPcnt, screenMode);
		}

		/// <summary>
		/// Handles the partner popup's result by hiding the popup, refreshing UpdatePanel1 and
		/// copying the first returned partner into the insured-party boxes. Any further partners
		/// are ignored, and an item that is not a Partner changes nothing.
		/// </summary>
		protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
		{
			btnVyhledatPojisteneho.Hide();

			UpdatePanel1.Update();

			if (e.Partneri.Count > 0)
			{
				Partner partner = e.Partneri[0] as Partner;
				if (partner == null)
					return;

				txtPojistenyNazevPrijmeni.Text = partner.ToString();
				txtPojistenyIcRc.Text = partner.IcoRc;
                // GetData reads this box back into PojistenyId.
                txtPojistenyId.Text = partner.Id.ToString();
			}
		}

		protected void OnCancel_Click(object sender, EventArgs e)
		{
			// Clears the partner picker nested inside the popup, so its old search is gone when it
			// is opened again.
			KZ_Partner_Vyber m = (KZ_Partner_Vyber)btnVyhledatPojisteneho.FindControl("KZ_Partner_Vyber1");
			m.ClearControl();
		}

		public override void Bind(Pojisteni entity)
		{
			// Bind only writes into the inputs: when an optional value is null, the matching box
			// keeps whatever it held before.
			txtCastkaPojisteni.Text = entity.CastkaPojisteni.ToString();
			txtCisloPojistneSmlouvy.Text = entity.CisloPojistneSmlouvy;

			if (entity.Pojisteny != null)
			{
				txtPojistenyNazevPrijmeni.Text = entity.Pojisteny.NazevPrijmeni;
				txtPojistenyIcRc.Text = entity.Pojisteny.IcoRc;
			}

			// The id is set apart from the Pojisteny check above, so a record with an id but no
			// loaded partner still keeps its link.
			if (entity.PojistenyId != null)
			{
                txtPojistenyId.Text = entity.PojistenyId.ToString();
			}

			txtPopisObjektuPojisteni.Text = entity.PopisObjektuPojisteni;
			txtTypPojisteni.Text = entity.TypPojisteni;
			dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
			dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;

			if (entity.MenaPojisteniId != null)
			{
				ddlMenaPojisteni.SelectedValue = entity.MenaPojisteniId.Value.ToString();
			}

			if (entity.PojistovnaId != null)
			{
				// The insurer is selected only when the filtered list holds it. For example, a
				// HIP15 record can only show a C_TC_COLINS03 insurer, and any other stored insurer
				// is left unselected.
				if (dllNazevPojistovny.Items.FindByValue(entity.PojistovnaId.Value.ToString()) != null)
				{
					dllNazevPojistovny.SelectedValue = entity.PojistovnaId.Value.ToString();
				}
			}
			tbApprovedLimitPcnt.Text = entity.ApprovedLimitPcnt.ToString();
		}

		public override void GetData(ref Pojisteni entity)
		{
			// Every field is reset to null first, so any input that is empty or fails to parse
			// below ends up as null rather than keeping the old value. DrawingLimit, which this
			// control does not edit, keeps its stored value.
			ClearEntity(ref entity);
			// The amount is parsed with cs-CZ rules, so "1234,50" becomes 1234.50. Text that does
			// not parse leaves the field null.
			decimal tempDecimal;
			if (decimal.TryParse(txtCastkaPojisteni.Text, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo("cs-CZ"), out tempDecimal))
			{
				entity.CastkaPojisteni = tempDecimal;
			}
			entity.CisloPojistneSmlouvy = txtCisloPojistneSmlouvy.Text;

			long tempLong;
			if (long.TryParse(txtPojistenyId.Text, out tempLong))
			{
				entity.PojistenyId = tempLong;
			}
			entity.PopisObjektuPojisteni = txtPopisObjektuPojisteni.Text;
			entity.TypPojisteni = txtTypPojisteni.Text;
			// An empty date picker leaves the date null.
			if (dtDatumUkonceniZarucniSmlouvy.DateValue != null)
				entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue.Value;
			if (dtDatumUzavreniZarucniSmlouvy.DateValue != null)
				entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue.Value;

			// Choosing the placeholder entry, which has the not-selected sentinel value, leaves
			// MenaPojisteniId null. Convert.ToInt32 expects the list values to be Id numbers.
			if (ddlMenaPojisteni.SelectedValue != null && ddlMenaPojisteni.SelectedValue != "")
			{
				int tempMenaPojisteni = Convert.ToInt32(ddlMenaPojisteni.SelectedValue);
				if (tempMenaPojisteni != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
				{
					entity.MenaPojisteniId = tempMenaPojisteni;
				}
			}

			if (dllNazevPojistovny.SelectedValue != null && dllNazevPojistovny.SelectedValue != "")
			{
				int tempPojistovnaId = Convert.ToInt32(dllNazevPojistovny.SelectedValue);
				if (tempPojistovnaId != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
				{
					entity.PojistovnaId = tempPojistovnaId;
				}
			}
			// Unlike the amount, this uses Convert.ToDecimal with the current thread culture, so
			// text that does not parse raises an exception instead of being left null.
			if (tbApprovedLimitPcnt.Text != null && tbApprovedLimitPcnt.Text != "")
			{
				decimal tempLimitPcnt = Convert.ToDecimal(tbApprovedLimitPcnt.Text);
				entity.ApprovedLimitPcnt = tempLimitPcnt;
			}
		}

		/// <summary>
		/// Nulls exactly the ten fields that GetData fills from the inputs.
		/// </summary>
		private static void ClearEntity(ref Pojisteni entity)
		{
			entity.CastkaPojisteni = null;
			entity.CisloPojistneSmlouvy = null;
			entity.PojistenyId = null;
			entity.PopisObjektuPojisteni = null;
			entity.TypPojisteni = null;
			entity.DatumUkonceni = null;
			entity.DatumUzavreni = null;
			entity.MenaPojisteniId = null;
			entity.PojistovnaId = null;
			entity.ApprovedLimitPcnt = null;
		}
	}
}
