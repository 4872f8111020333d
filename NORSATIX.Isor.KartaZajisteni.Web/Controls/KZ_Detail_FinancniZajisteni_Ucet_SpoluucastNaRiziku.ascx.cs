/*
 * A user control that edits a FinancniZajisteniUcet entity whose bank is entered in one of two
 * ways depending on the bank type. For JINA_BANKA, a partner search popup fills text boxes. For
 * any other type, a drop-down is filled from the code list belonging to that type.
 * SelectControlsByTypBanky toggles which placeholders are shown, and BindBankaByTypBanky refills
 * the bank list. Both run on first load, on a type change and in Bind. GetData clears the entity
 * and reads the inputs back, taking the bank id from the drop-down or the text box according to
 * the selected type.
 */
using System;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
	public partial class KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku : KZ_AppUserControl<FinancniZajisteniUcet>
	{

		#region Events
		protected void Page_Load(object sender, EventArgs e)
		{
			InitValidators();

			if (!IsPostBack)
			{
				BindCiselniky();

				// Forcing the first item gives the following int.Parse a value. An empty type list
				// would leave SelectedValue empty and make int.Parse throw.
				ddlTypBanky.SelectedIndex = 0;
				SelectControlsByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));

				// The bank list is bound here only for new records. For existing ones, Bind does
				// the binding after selecting the stored type.
				if (this.EntityId < 1)
				{
					BindBankaByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
				}
			}
		}

		private void InitValidators()
		{
			ValidationHelper.Initialize(rfvTypBanky, "valGroup", "Typ banky", ((int)TypBanky.NEVYPLNEN).ToString());
			ValidationHelper.Initialize(rfvBankaTxt, "valGroup", "Banka", ((int)TypBanky.NEVYPLNEN).ToString());

			// This runs at Page_Load, before any type-change handler. The drop-down validator gets
			// an empty extra value while the type is NEVYPLNEN, and the NEVYPLNEN number
			// otherwise.
			string defaultVal = ddlTypBanky.SelectedValue == ((int)TypBanky.NEVYPLNEN).ToString() ? "" : ((int)TypBanky.NEVYPLNEN).ToString();
			ValidationHelper.Initialize(rfvBankaDdl, "valGroup", "Banka", defaultVal);
		}

		public void SetScreenMode(KZ_ScreenMode screenMode)
		{
			SetScreenMode(ddlTypBanky, screenMode);
			SetScreenMode(txtSpoluucast, screenMode);
			SetScreenMode(ddlBanka, screenMode);
			SetScreenMode(txtCisloSmlouvy, screenMode);

			dtDatumUzavreniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.KZ_Edit);
			dtDatumUkonceniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.KZ_Edit);

			btnVyhledatBanku.Visible = screenMode == KZ_ScreenMode.KZ_Edit;
		}

		private void SelectControlsByTypBanky(TypBanky typBanky)
		{
			// Only JINA_BANKA shows the search fields. Every other type, NEVYPLNEN included, shows
			// the drop-down.
			bool val = typBanky == TypBanky.JINA_BANKA;

			phBankSearchField.Visible = val;
			phBankaSearchFieldLabel.Visible = val;

			phBankDropDown.Visible = !val;
			phBankaDropDownLabel.Visible = !val;
		}

		private void BindBankaByTypBanky(TypBanky typBanky)
		{
			// The branch follows the drop-down's current selection, so callers must select the
			// type first.
			if (int.Parse(ddlTypBanky.SelectedValue) == ((int)TypBanky.KOMERCNI_BANKA))
			{
				ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), "", this.CodeLanguage);
				ddlBanka.DataValueField = "Id";
				ddlBanka.DataTextField = "DisplayField";
				ddlBanka.DataBind();
			}
			else if (int.Parse(ddlTypBanky.SelectedValue) == ((int)TypBanky.RBG_CLEN))
			{
				ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), "", this.CodeLanguage);
				ddlBanka.DataValueField = "Id";
				ddlBanka.DataTextField = "DisplayField";
				ddlBanka.DataBind();
			}
			else
			{
				// Any other type leaves the bank list empty.
				ddlBanka.Items.Clear();
				ddlBanka.DataSource = null;
				ddlBanka.DataBind();
			}
		}
		#endregion

		#region CONTROL EVENTS

		protected void ddlTypBanky_onselectedindexchanged(object sender, EventArgs e)
		{   
			// The list is rebound before visibility is toggled. Both use the newly selected type.
			BindBankaByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
			SelectControlsByTypBanky((TypBanky)int.Parse(ddlTypBanky.SelectedValue));
		}

		protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
		{
			btnVyhledatBanku.Hide();
			UpdatePanel1.Update();

			if (e.Partneri.Count > 0)
			{
				NORSATIX.Isor.KartaZajisteni.Common.Partner p = e.Partneri[0];

				if (p == null)
					return;

				this.txtBankaNazev.Text = p.ToString();
				this.txtBankaIC.Text = p.IcoRc.ToString();
				// The picked partner's id goes into txtBankaId, which GetData reads when the type
				// is JINA_BANKA.
				this.txtBankaId.Text = p.Id.ToString();
			}
		}

		protected void OnCancel_Click(object sender, EventArgs e)
		{
			KZ_Partner_Vyber vyberPartnera = (KZ_Partner_Vyber)btnVyhledatBanku.FindControl("KZ_Partner_Vyber1");
			vyberPartnera.ClearControl();
		}
		#endregion

		#region Public Methods
		public override void Bind(FinancniZajisteniUcet entity)
		{
			if (entity.VydavajiciBankaId != null)
				this.hdBankaId.Value = entity.VydavajiciBankaId.Value.ToString();
			else
				this.hdBankaId.Value = null;

			txtSpoluucast.Text = entity.Spoluucast.ToString();
			dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
			dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
			txtCisloSmlouvy.Text = entity.CisloSmlouvy;

			// The type is selected before the two calls below because BindBankaByTypBanky reads
			// the drop-down's selection.
			if (entity.TypBankyId != null)
				SelectCiselnikDdlValue<Ciselnik_TypBanky>(this.ddlTypBanky, (int)entity.TypBankyId);


			// These two calls treat a missing bank type as the "not filled" type.
			SelectControlsByTypBanky((TypBanky)(entity.TypBankyId ?? (int)TypBanky.NEVYPLNEN));
			BindBankaByTypBanky((TypBanky)(entity.TypBankyId ?? (int)TypBanky.NEVYPLNEN));


			// A null TypBankyId also enters this branch, but the inner check then selects no bank.
			// For JINA_BANKA, the search boxes are filled from VydavajiciBankaPartner.
			if (entity.TypBankyId != (int)TypBanky.JINA_BANKA)
			{
				if (entity.TypBankyId != null)
					ddlBanka.SelectValue(new ListItem(entity.VydavajiciBanka.DisplayField, entity.VydavajiciBankaId.ToString()));
			}
			else
			{
				this.txtBankaId.Text = entity.VydavajiciBankaId.ToString();
				this.txtBankaNazev.Text = entity.VydavajiciBankaPartner.NazevPrijmeni;
				this.txtBankaIC.Text = entity.VydavajiciBankaPartner.IcoRc;

			}


		}

		public override void GetData(ref FinancniZajisteniUcet entity)
		{
			ClearEntity(ref entity);

			int spoluucast;

			// A non-numeric co-payment leaves Spoluucast null after ClearEntity.
			if (int.TryParse(txtSpoluucast.Text, out spoluucast))
				entity.Spoluucast = spoluucast;

			int selectedTypBanky = (int)TypBanky.NEVYPLNEN;
			if (!string.IsNullOrEmpty(this.ddlTypBanky.SelectedValue))
			{
				selectedTypBanky = Convert.ToInt32(this.ddlTypBanky.SelectedValue);
				entity.TypBankyId = selectedTypBanky;
			}
			else
				entity.TypBankyId = null;



			// For types other than JINA_BANKA, both type NEVYPLNEN and a bank item whose id equals
			// the NEVYPLNEN number give a null bank id.
			if (Convert.ToInt32(this.ddlTypBanky.SelectedValue) != (int) TypBanky.JINA_BANKA)
			{
				if (selectedTypBanky != (int)TypBanky.NEVYPLNEN)
				{
					long vydavajiciBankaId = Convert.ToInt64(this.ddlBanka.SelectedValue);
					if (vydavajiciBankaId != (int)TypBanky.NEVYPLNEN)
					{
						entity.VydavajiciBankaId = Convert.ToInt64(this.ddlBanka.SelectedValue);
					}
					else
						entity.VydavajiciBankaId = null;
				}
				else
					entity.VydavajiciBankaId = null;
			}
			else
			{
				// For JINA_BANKA, the id comes from the text box, and an empty box gives null.
				if (!string.IsNullOrEmpty(this.txtBankaId.Text))
					entity.VydavajiciBankaId = Convert.ToInt64(this.txtBankaId.Text);
				else
					entity.VydavajiciBankaId = null;
			}

			// The date pickers' nullable values are copied as they are, so a cleared picker stores
			// null.
			entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue;
			entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue;

			// CisloSmlouvy is not reset by ClearEntity but is always overwritten here.
			entity.CisloSmlouvy = txtCisloSmlouvy.Text;
		}

		private static void ClearEntity(ref FinancniZajisteniUcet entity)
		{
			entity.Spoluucast = null;
			entity.TypBankyId = null;
			entity.VydavajiciBankaId = null;
			entity.DatumUzavreni = null;
			entity.DatumUkonceni = null;
		}


		public override void BindCiselniky()
		{
			// The type list uses Id as the value, which Page_Load and GetData parse as an integer
			// TypBanky.
			ddlTypBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), "", this.CodeLanguage);
			ddlTypBanky.DataValueField = "Id";
			ddlTypBanky.DataTextField = "DisplayField";
			ddlTypBanky.DataBind();
		}
		#endregion
	}
}
