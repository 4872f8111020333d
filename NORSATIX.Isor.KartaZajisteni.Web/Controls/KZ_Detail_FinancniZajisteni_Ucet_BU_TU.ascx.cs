/*
 * Edits a financial account used as collateral: bank type, issuing bank, account number, amount,
 * currency, contract dates and a syndicated-financing flag. The bank type chooses between two
 * inputs. For TypBanky.Jiná the bank is a partner picked in a popup search and held in txtBankaId.
 * For the other types it is chosen from ddlBanka, which is filled from a code list picked by type.
 * Bind copies an entity into the controls, and GetData clears the entity and refills it from them.
 * The bank-list helpers read ddlTypBanky's current selection, so that drop-down must be set before
 * they run.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_FinancniZajisteni_Ucet_BU_TU : KZ_AppUserControl<NORSATIX.Isor.KartaZajisteni.Data.FinancniZajisteniUcet>
    {

        /// <summary>
        /// Viditelnost controlu pro vyplneni ovocnivkladatelem hodnoty syndikovane financovani
        /// </summary>
        private bool syndikovaneFinancovaniVis { get; set; }

        /// <summary>
        /// InitValidators runs on every request, before the first-load block. On the first request
        /// it therefore sees ddlTypBanky before its items are bound. On the first load, the first
        /// bank type is selected and the placeholders are toggled to match it. ddlBanka is filled
        /// here only when EntityId is below 1; otherwise Bind fills it for the stored type.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            InitValidators();
            if (!this.IsPostBack)
            {
                BindCiselniky();

                ddlTypBanky.SelectedIndex = 0;
                SelectControlsByTypBanky((TypBanky)int.Parse(this.ddlTypBanky.SelectedValue));

                if (this.EntityId < 1)
                {
                    BindBankaByTypBanky((TypBanky)int.Parse(this.ddlTypBanky.SelectedValue));
                }
            }
        }


        /// <summary>
        /// Each required-field validator shares the group "valGroup". The list validators also get
        /// the NENI_ZADANO code of their code list, while the text-box validators get no such
        /// value.
        /// </summary>
        private void InitValidators()
        {
            ValidationHelper.Initialize(rfvTypBanky, "valGroup", "Typ banky", ((int)Ciselnik_TypBankyHodnota.NENI_ZADANO).ToString());
            ValidationHelper.Initialize(rfvBankaTxt, "valGroup", "Banka", ((int)Ciselnik_VydavajiciBankaHodnota.NENI_ZADANO).ToString());

            // s holds the VydavajiciBanka NENI_ZADANO code as a string when ddlTypBanky's current
            // value differs from that code, and an empty string when it equals it. It is then
            // passed to rfvBankaDdl.
            string s = ddlTypBanky.SelectedValue != ((int)Ciselnik_VydavajiciBankaHodnota.NENI_ZADANO).ToString() ? ((int)Ciselnik_VydavajiciBankaHodnota.NENI_ZADANO).ToString() : "";

            ValidationHelper.Initialize(rfvBankaDdl, "valGroup", "Banka", s);

            ValidationHelper.Initialize(rfvCisloUctu, "valGroup", "Číslo účtu");
            ValidationHelper.Initialize(rfvCastka, "valGroup", "Částka");
            ValidationHelper.Initialize(rfvMena, "valGroup", "Měna", ((int)Ciselnik_MenaHodnota.NENI_ZADANO).ToString());
        }

        /// <summary>
        /// TypBanky.Jiná shows the search-field placeholders and hides the drop-down ones, and
        /// every other type does the reverse. The two pairs are never visible together.
        /// </summary>
        private void SelectControlsByTypBanky(TypBanky typBanky)
        {
            bool isChecked = typBanky == TypBanky.Jiná;

            phBankaSearchField.Visible = isChecked;
            phBankaSearchFieldLabel.Visible = isChecked;
            phBankaDropDown.Visible = !isChecked;
            phBankaDropDownLabel.Visible = !isChecked;
        }

        /// <summary>
        /// Drop-downs and text boxes take the mode through the base helper. The two date pickers
        /// are editable, and the bank-search popup is shown, only in CreateItem mode; any other
        /// mode makes the dates read-only and hides the search.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            SetScreenMode(ddlTypBanky, screenMode);
            SetScreenMode(txtCisloUctu, screenMode);
            SetScreenMode(txtCastka, screenMode);
            SetScreenMode(ddlBanka, screenMode);
            SetScreenMode(ddlMena, screenMode);
            SetScreenMode(ddlSyndikovaneFinancovani, screenMode);

            this.dtDatumUzavreniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.CreateItem;
            this.dtDatumUkonceniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.CreateItem;

            this.btnVyhledatBanku.Visible = screenMode == KZ_ScreenMode.CreateItem;
        }

        /// <summary>
        /// Chooses the source from ddlTypBanky.SelectedValue rather than from the typBanky
        /// argument. České loads Ciselnik_Ceske_Banky, Retailové_o_banky_skupiny_Makler loads
        /// Ciselnik_Banky_RBG, and any other type empties the list. An empty selected value makes
        /// int.Parse throw.
        /// </summary>
        private void BindBankaByTypBanky(TypBanky typBanky)
        {
            if (int.Parse(this.ddlTypBanky.SelectedValue) == (int)TypBanky.České)
            {
                ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Ceske_Banky>(Db.GetConnectionDB(), "", CodeLanguage);
                ddlBanka.DataValueField = "Id";
                ddlBanka.DataTextField = "DisplayField";
                ddlBanka.DataBind();
            }
            else if (int.Parse(this.ddlTypBanky.SelectedValue) == (int)TypBanky.Retailové_o_banky_skupiny_Makler)
            {
                ddlBanka.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Banky_RBG>(Db.GetConnectionDB(), "", CodeLanguage);
                ddlBanka.DataValueField = "Id";
                ddlBanka.DataTextField = "DisplayField";
                ddlBanka.DataBind();
            }
            else
            {
                // Removes banks left over from a previously selected type, so the search-field
                // types end up with an empty list.
                ddlBanka.Items.Clear();
                ddlBanka.DataSource = null;
                ddlBanka.DataBind();
            }
        }

        /// <summary>
        /// Both calls read the newly selected type. The bank list is refilled first, and then the
        /// matching input pair is shown.
        /// </summary>
        protected void ddlTypBanky_onselectedindexchanged(object sender, EventArgs e)
        {
            BindBankaByTypBanky((TypBanky)int.Parse(this.ddlTypBanky.SelectedValue));
            SelectControlsByTypBanky((TypBanky)int.Parse(this.ddlTypBanky.SelectedValue));
        }

        /// <summary>
        /// Closes the popup and refreshes the panel. Then only the first chosen partner is used,
        /// and an empty selection or a null first entry leaves the bank fields as they were.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            btnVyhledatBanku.Hide();
            UpdatePanel1.Update();

            if (e.Partneri.Count > 0)
            {
                Partner p = e.Partneri[0];

                if (p == null) return;

                this.BindVydavajiciBankaPartner(p);
            }
        }

        /// <summary>
        /// Resets the partner picker nested inside the popup control.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            KZ_Partner_Vyber partnerVyber = (KZ_Partner_Vyber)this.btnVyhledatBanku.FindControl("KZ_Partner_Vyber1");
            partnerVyber.ClearControl();
        }

        #region General
        /// <summary>
        /// TypBankyId must have a value, and TypZajisteni must not be null for the flag visibility
        /// test. The bank type is selected in ddlTypBanky before BindBankaByTypBanky because that
        /// method reads the drop-down, not the entity.
        /// </summary>
        public override void Bind(FinancniZajisteniUcet entity)
        {
            if (entity.VydavajiciBankaId.HasValue)
                txtBankaId.Text = entity.VydavajiciBankaId.Value.ToString();
            else
                txtBankaId.Text = null;

            txtCisloUctu.Text = entity.CisloUctu.ToString();
            // Castka is nullable, so a null amount produces an empty text box.
            txtCastka.Text = entity.Castka.ToString();

            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;

            this.SelectCiselnikDdlValue<Ciselnik_TypBanky>(this.ddlTypBanky, entity.TypBankyId.GetValueOrDefault());
            SelectControlsByTypBanky((TypBanky)entity.TypBankyId.Value);
            BindBankaByTypBanky((TypBanky)entity.TypBankyId.Value);

            // Non-Jiná types select the stored bank in ddlBanka, and only when VydavajiciBanka is
            // loaded. Jiná fills the id, name and IČ boxes from VydavajiciBankaPartner.
            if (entity.TypBankyId.Value != (int)TypBanky.Jiná)
            {
                if (entity.VydavajiciBanka != null)
                {
                    ddlBanka.SelectValue(new ListItem(entity.VydavajiciBanka.DisplayField, entity.VydavajiciBankaId.ToString()));
                }
            }
            else
            {
                this.BindVydavajiciBankaPartner(entity.VydavajiciBankaPartner);
            }

            this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlMena, entity.MenaId.GetValueOrDefault());
            // A null SyndikovaneFinancovani compares unequal to true, so it shows as 0 like false.
            SelectYesNoValue(ddlSyndikovaneFinancovani.Items, (entity.SyndikovaneFinancovani == true ? 1 : 0)); //Pokud je zatrteno pak 1, jinak 0

            //Omezení viditelnosti pokud non retail
            syndikovaneFinancovaniVis = entity.TypZajisteni.KodTypuZajisteni == "10202";
            // The label and drop-down appear only when the collateral type code is "10202", the
            // same test GetData applies when saving.
            lblSyndikovaneFinancovani.Visible = syndikovaneFinancovaniVis;
            ddlSyndikovaneFinancovani.Visible = syndikovaneFinancovaniVis;
        }


        /// <summary>
        /// Nabinduje panel pro Searchfield z BO Partner
        /// </summary>
        /// <param name="partner"></param>
        private void BindVydavajiciBankaPartner(Partner partner)
        {
            // A null partner leaves all three text boxes unchanged.
            if (partner != null)
            {
                this.txtBankaId.Text = partner.Id.ToString();
                this.txtBankaName.Text = partner.ToString();
                this.txtBankaIC.Text = partner.IcoRc;
            }
        }


        /// <summary>
        /// ClearEntity runs first, so every field whose input is empty ends up null rather than
        /// keeping its earlier value.
        /// </summary>
        public override void GetData(ref NORSATIX.Isor.KartaZajisteni.Data.FinancniZajisteniUcet entity)
        {
            ClearEntity(ref entity);

            // default values
            int typBanky = (int)Ciselnik_TypBankyHodnota.NENI_ZADANO;

            // With no type selected, TypBankyId becomes null and typBanky keeps the NENI_ZADANO
            // code, which later nulls the bank.
            if (!String.IsNullOrEmpty(ddlTypBanky.SelectedValue))
            {
                typBanky = Convert.ToInt32(ddlTypBanky.SelectedValue);
                entity.TypBankyId = typBanky;
            }
            else
                entity.TypBankyId = null;

            // Jiná takes the bank id from txtBankaId, which is filled by the partner search or by
            // Bind. Other types take ddlBanka's value unless the type or the bank is NENI_ZADANO.
            // For example, type České with ddlBanka left on NENI_ZADANO gives VydavajiciBankaId =
            // null.
            if (Convert.ToInt32(ddlTypBanky.SelectedValue) != (int)TypBanky.Jiná)
            {
                if (typBanky != (int)Ciselnik_TypBankyHodnota.NENI_ZADANO)
                {
                    long tempVydavajiciBanka = Convert.ToInt64(ddlBanka.SelectedValue);

                    if (tempVydavajiciBanka != (long)Ciselnik_VydavajiciBankaHodnota.NENI_ZADANO)
                    {
                        entity.VydavajiciBankaId = Convert.ToInt64(ddlBanka.SelectedValue);
                    }
                    else
                        entity.VydavajiciBankaId = null;
                }
                else
                    entity.VydavajiciBankaId = null;
            }
            else
            {
                if (!string.IsNullOrEmpty(this.txtBankaId.Text))
                    entity.VydavajiciBankaId = Convert.ToInt64(this.txtBankaId.Text);
                else
                    entity.VydavajiciBankaId = null;
            }

            // The account number is stored as entered. The amount is parsed with
            // Convert.ToDecimal, which follows the current culture's number format.
            if (!String.IsNullOrEmpty(txtCisloUctu.Text))
            {
                entity.CisloUctu = txtCisloUctu.Text;
            }

            if (!String.IsNullOrEmpty(txtCastka.Text))
            {
                entity.Castka = Convert.ToDecimal(txtCastka.Text);
            }

            if (!String.IsNullOrEmpty(ddlMena.SelectedValue))
            {
                entity.MenaId = Convert.ToInt32(ddlMena.SelectedValue);
            }

            // Each date is copied only when its picker has a value; otherwise it stays null from
            // ClearEntity.
            if (this.dtDatumUkonceniZarucniSmlouvy.DateValue.HasValue)
                entity.DatumUkonceni = this.dtDatumUkonceniZarucniSmlouvy.DateValue.Value;

            if (this.dtDatumUzavreniZarucniSmlouvy.DateValue.HasValue)
                entity.DatumUzavreni = this.dtDatumUzavreniZarucniSmlouvy.DateValue.Value;

            //Pokud je zatrteno pak 1, jinak 0
            //Omezení ukládaní pokud type non retail
            bool be = entity.TypZajisteni != null 
                      ? entity.TypZajisteni.KodTypuZajisteni == "10202"
                                   ? (ddlSyndikovaneFinancovani.SelectedValue == "1") 
                                   : false 
                      : false;
            // True only when TypZajisteni is set, its code is "10202" and the drop-down holds "1".
            // In every other case it is false, so a hidden drop-down never saves true.
            entity.SyndikovaneFinancovani = be;
        }

        /// <summary>
        /// Nulls seven fields. SyndikovaneFinancovani is not among them because GetData assigns it
        /// in every case.
        /// </summary>
        private static void ClearEntity(ref NORSATIX.Isor.KartaZajisteni.Data.FinancniZajisteniUcet entity)
        {
            entity.TypBankyId = null;
            entity.VydavajiciBankaId = null;
            entity.CisloUctu = null;
            entity.Castka = null;
            entity.MenaId = null;
            entity.DatumUkonceni = null;
            entity.DatumUzavreni = null;
        }


        /// <summary>
        /// Bank types and currencies come from code lists in the user's CodeLanguage, with "Id" as
        /// value and "DisplayField" as text. ddlBanka is filled separately because its content
        /// depends on the chosen type.
        /// </summary>
        public override void BindCiselniky()
        {
            ddlTypBanky.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypBanky>(Db.GetConnectionDB(), "", CodeLanguage);
            ddlTypBanky.DataValueField = "Id";
            ddlTypBanky.DataTextField = "DisplayField";
            ddlTypBanky.DataBind();

            ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", CodeLanguage);
            ddlMena.DataValueField = "Id";
            ddlMena.DataTextField = "DisplayField";
            ddlMena.DataBind();

            // Supplies the "1" item that Bind selects and GetData tests for.
            BindNoYesList(ddlSyndikovaneFinancovani);
        }

        #endregion

    }
}
