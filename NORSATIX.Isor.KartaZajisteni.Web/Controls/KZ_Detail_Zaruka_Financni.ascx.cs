/*
 * Edits the financial-guarantee part of a security record held in a FinancniZaruka entity.
 * BindCiselniky fills the currency drop-down and two yes/no drop-downs on the first request, Bind
 * copies the entity onto the screen, and GetData copies the screen back into the entity. GetData
 * first wipes every field this control owns through ClearEntity, so a value emptied on screen is
 * saved as null. The drop-down items must already be loaded when Bind picks a value, because a
 * selected value has to match one of the items. The issuer comes from a partner-search popup: its
 * id goes into a hidden field, which is what GetData saves, and the name and IC boxes only display
 * it.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;
using NORSATIX.Isor.KartaZajisteni.Web.Obecne;
using Lib = cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{ 
    public partial class KZ_Detail_Zaruka_Financni : KZ_AppUserControl<FinancniZaruka>, IKZControl    
    {
        #region Metody pro IKZControl rozhrani
        /// <summary>
        /// Required by IKZControl; this control does nothing when the security type is chosen.
        /// </summary>
        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typZajisteni, SkupinyZajisteni skupina)
        {
        }
        #endregion
        #region UserControl methods
        protected void Page_Load(object sender, EventArgs e)
        {
            // The code lists are bound only on the first request, so on a postback the items and
            // the user's choices come back from the controls' state instead of being reloaded and
            // reset.
            if (!IsPostBack)
            {
                this.BindCiselniky();
            }
            // Runs on every request, postbacks included, so the validators are set up again each
            // time the control is rebuilt.
            this.InitValidators();
        }

        private void InitValidators()
        {
            ValidationHelper.Initialize(this.rfvVystavce, "valGroup", "Vystavce");
            // The two drop-down validators also get the string form of
            // KZ_Validators.NORMAL_DDL_NOT_SELECTED, which the issuer validator does not.
            ValidationHelper.Initialize(this.rfvLimitZavazkuVystavce, "valGroup", "Limit závazku výstavce", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            ValidationHelper.Initialize(this.rfvCastkaLimituZeme, "valGroup", "Limit závazku země výstavce", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
        }

        
        /// <summary>
        /// Only Edit mode shows the issuer search popup and makes the date pickers writable; any
        /// other mode hides the popup and locks the dates, and the text boxes and drop-downs follow
        /// the inherited SetScreenMode overload.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            btnVyhledatVystavce.Visible = screenMode == KZ_ScreenMode.Edit;
            this.SetScreenMode(this.txtCastka, screenMode);
            this.SetScreenMode(this.ddlMena, screenMode);
            this.SetScreenMode(this.txtCustomerRating, screenMode);
            this.SetScreenMode(this.ddlLimitZavazkuVystavce, screenMode);
            this.SetScreenMode(this.txtCastkaLimitu, screenMode);
            this.SetScreenMode(this.ddlCastkaLimituZeme, screenMode);
            this.SetScreenMode(this.txtCastkaLimituZeme, screenMode);
            this.SetScreenMode(this.tbGuaranteePcnt, screenMode);
            this.SetScreenMode(this.tbNumberOfGuaranteeAgreement, screenMode);
            this.dtDatumUzavreniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            this.dtDatumUkonceniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            this.dtPlatnostZarukyDo.ReadOnly = screenMode != KZ_ScreenMode.Edit;
        }

        /// <summary>
        /// Takes only the first chosen partner. The popup is hidden and UpdatePanel1 refreshed
        /// before the check, so a partial postback shows the new values even when the list is empty
        /// or its first entry is null. In those two cases the issuer fields keep their old values.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            btnVyhledatVystavce.Hide();
            UpdatePanel1.Update();
            if (e.Partneri.Count > 0)
            {
                Partner r = e.Partneri[0];
                if (r == null) { return; }
                this.txtVystavceNazev.Text = r.ToString();
                this.txtVystavceIC.Text = r.IcoRc.ToString();
                // The hidden id is the only issuer value that GetData reads back.
                this.hdVystavceId.Value = r.Id.ToString();
            }
        }


        protected void OnCancel_Click(object sender, EventArgs e)
        {
            // Clears the partner picker nested inside the popup, so the next search starts empty.
            KZ_Partner_Vyber kz = (KZ_Partner_Vyber)this.btnVyhledatVystavce.FindControl("KZ_Partner_Vyber1");
            kz.ClearControl();
        } 
        #endregion
        /// <summary>
        /// The issuer fields and the three drop-downs are written only when the entity holds a
        /// value, otherwise they keep what they show. The yes/no flags are turned into code-list
        /// ids by Ciselnik_AnoNe.GetId, because the drop-downs use ids as item values.
        /// </summary>
        public override void Bind(FinancniZaruka entity)
        {
            if (entity.VystavcePartner != null)
            {
                this.txtVystavceNazev.Text = entity.VystavcePartner.ToString();
                this.txtVystavceIC.Text = entity.VystavcePartner.IcoRc;
                this.hdVystavceId.Value = entity.VystavceId.ToString();
            }
            if (entity.MenaId != null)
            {
                this.ddlMena.SelectedValue = entity.MenaId.ToString();
            }
            if (entity.LimitZavazkuVystavce != null)
            {
                this.ddlLimitZavazkuVystavce.SelectedValue = Ciselnik_AnoNe.GetId(entity.LimitZavazkuVystavce.Value).ToString();
            }
            if (entity.LimitZavazkuZemeVystavce != null)
            {
                this.ddlCastkaLimituZeme.SelectedValue = Ciselnik_AnoNe.GetId(entity.LimitZavazkuZemeVystavce.Value).ToString();
            }
            // For the nullable amounts, percentage and agreement number, a missing value gives an
            // empty string from ToString, so the box is left blank.
            this.txtCastka.Text = entity.Castka.ToString();
            this.txtCustomerRating.Text = entity.CustomerRatingVystavce;
            this.txtCastkaLimitu.Text = entity.CastkaLimituVystavce.ToString();
            this.txtCastkaLimituZeme.Text = entity.CastkaLimituZavazkuZemeVystavce.ToString();
            this.dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            this.dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            this.dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;
            this.tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
            this.tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
        }

        public override void GetData(ref FinancniZaruka entity)
        {
            // Wiping first means a field left blank on screen ends up null instead of keeping the
            // value loaded earlier. For example, with no currency selected, MenaId stays null from
            // this call.
            ClearEntity(ref entity);
            if (!string.IsNullOrEmpty(hdVystavceId.Value))
            {              
                entity.VystavceId = Convert.ToInt64(hdVystavceId.Value);
            }

            // The drop-down values are the code-list ids bound in BindCiselniky. They are turned
            // back into an int id here and into a yes/no value by Ciselnik_AnoNe.GetById below.
            if (this.ddlMena.SelectedValue != null && this.ddlMena.SelectedValue != "")
            {
                entity.MenaId = Convert.ToInt32(this.ddlMena.SelectedValue);
            }
            if (!String.IsNullOrEmpty(this.ddlLimitZavazkuVystavce.SelectedValue))
            {
                entity.LimitZavazkuVystavce = Ciselnik_AnoNe.GetById(this.ddlLimitZavazkuVystavce.SelectedValue);
            }
            if (!String.IsNullOrEmpty(this.ddlCastkaLimituZeme.SelectedValue))
            {
                entity.LimitZavazkuZemeVystavce = Ciselnik_AnoNe.GetById(this.ddlCastkaLimituZeme.SelectedValue);
            }
            entity.Castka = this.GetNullableDecimalValue(this.txtCastka.Text);
            entity.CustomerRatingVystavce = this.txtCustomerRating.Text;


            // For the Zarucni_listina_ref type the two limit amounts are not read and stay null
            // from ClearEntity.
            if (entity.TypZajisteniUI != SkupinyZajisteni_Typy.Zarucni_listina_ref)
            {
                entity.CastkaLimituVystavce = this.GetNullableDecimalValue(this.txtCastkaLimitu.Text);
                entity.CastkaLimituZavazkuZemeVystavce = this.GetNullableDecimalValue(this.txtCastkaLimituZeme.Text);
            }
            entity.DatumUzavreni = this.dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.DatumUkonceni = this.dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo = this.dtPlatnostZarukyDo.DateValue;

            // An empty box leaves the value null. Any other text is parsed by Convert.ToDecimal
            // with the current culture, and text that is not a number there makes it throw.
            if (!String.IsNullOrEmpty(this.tbGuaranteePcnt.Text))
                entity.GuaranteePcnt = Convert.ToDecimal(this.tbGuaranteePcnt.Text);
            if (!String.IsNullOrEmpty(this.tbNumberOfGuaranteeAgreement.Text))
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(this.tbNumberOfGuaranteeAgreement.Text);

        }

        /// <summary>
        /// Vymaze z entity FinancniZaruka hodnoty, ktere tento control edituje.
        /// </summary>
        private static void ClearEntity(ref FinancniZaruka entity)
        {
            // These resets cover all thirteen fields that GetData writes, so a field added to
            // GetData needs a matching reset here.
            entity.VystavceId = null;
            entity.MenaId = null;
            entity.LimitZavazkuVystavce = null;
            entity.LimitZavazkuZemeVystavce = null;
            entity.Castka = null;
            entity.CustomerRatingVystavce = null;
            entity.CastkaLimituVystavce = null;
            entity.CastkaLimituZavazkuZemeVystavce = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;

            // DrawingLimit is not cleared: GetData does not read it from the screen, so it keeps
            // its stored value.
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;
        }

        /// <summary>
        /// Each list is loaded for the current CodeLanguage with the Id as item value and
        /// DisplayField as text. The two yes/no drop-downs get separate copies of the same code
        /// list.
        /// </summary>
        public override void BindCiselniky()
        {
            
            this.ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Lib.Db.GetConnectionDB(), string.Empty, this.CodeLanguage);
            this.ddlMena.DataValueField = "Id";
            this.ddlMena.DataTextField = "DisplayField";
            this.ddlMena.DataBind();

            this.ddlLimitZavazkuVystavce.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Lib.Db.GetConnectionDB(), string.Empty, this.CodeLanguage);
            this.ddlLimitZavazkuVystavce.DataValueField = "Id";
            this.ddlLimitZavazkuVystavce.DataTextField = "DisplayField";
            this.ddlLimitZavazkuVystavce.DataBind();

            this.ddlCastkaLimituZeme.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Lib.Db.GetConnectionDB(), string.Empty, this.CodeLanguage);
            this.ddlCastkaLimituZeme.DataValueField = "Id";
            this.ddlCastkaLimituZeme.DataTextField = "DisplayField";
            this.ddlCastkaLimituZeme.DataBind();
            
        }


    }
}
