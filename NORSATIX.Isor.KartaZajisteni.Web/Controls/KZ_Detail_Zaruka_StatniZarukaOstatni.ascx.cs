/*
 * Edits the "other" state-guarantee part of a guarantee record: it loads code lists into
 * drop-downs, copies a StatniZaruka entity into the form controls in Bind and reads it back in
 * GetData. The form is filled on the first load only. A popup lets the user choose a supported
 * institution, whose Id is kept in a hidden field and read back when saving. SetScreenMode
 * switches the inputs between edit and read-only. GetData first clears the entity, so Bind,
 * GetData and ClearEntity must all cover the same set of fields.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    using System;
    using System.Globalization;
    using System.Web.UI.WebControls;
    using NORSATIX.Isor.KartaZajisteni.Bll;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    using NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;
    using NORSATIX.Isor.KartaZajisteni.Web.Obecne;
    using NORSATIX.Isor.Web.UI;
    using cz.belletix.isor.Frame;
    using cz.belletix.isor.Utils;

    public partial class KZ_Detail_Zaruka_StatniZarukaOstatni : KZ_AppUserControl<StatniZaruka>
    {
        #region Methods

        #region Protected

        protected void Page_Load(object sender, EventArgs e)
        {
            // The lists are filled only on the first request because view state keeps their items
            // and selections across postbacks, and binding them again would reset what the user
            // picked.
            if (!IsPostBack)
            {
                this.BindCiselniky();
            }

            // Validators are set up on every request, postbacks included, so they are in place
            // when the "valGroup" group is checked on submit.
            InitValidators();
        }

        private void InitValidators()
        {
            // For the two drop-downs, the NORMAL_DDL_NOT_SELECTED value passed here counts as
            // "nothing chosen", the same value GetData treats as no selection. The country text
            // box gets no such value.
            ValidationHelper.Initialize(rfvTypRucitele, "valGroup", "Typ rucitele", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            ValidationHelper.Initialize(rfvZeme, "valGroup", "Země");
            ValidationHelper.Initialize(rfvLimitZavazkuPosktujiciZeme, "valGroup", "Limit závazku poskytující země", KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
        }

        #endregion

        #region Public

        /// <summary>
        /// Only Edit makes the inputs editable; any other mode makes them read-only and hides the
        /// institution search popup. The name and IC boxes and the hidden institution Id are not
        /// switched here.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            this.btnVyhledatInstituci.Visible = screenMode == KZ_ScreenMode.Edit;
            this.SetScreenMode(this.ddlTypRucitele, screenMode);
            this.SetScreenMode(this.txtZeme, screenMode);
            this.SetScreenMode(this.ddlLimitZavazkuPoskytujiciZeme, screenMode);
            this.SetScreenMode(this.txtLimitPoskytujiciZeme, screenMode);
            this.SetScreenMode(this.ddlLimitPoskytujiciZeme_Mena, screenMode);
            this.SetScreenMode(this.ddlLimitZavazkuInstituce, screenMode);
            this.SetScreenMode(this.txtCastkaLimituInstituce, screenMode);
            this.SetScreenMode(this.ddlCastkaLimituInstituce_Mena, screenMode);
            this.SetScreenMode(this.tbGuaranteePcnt, screenMode);
            this.SetScreenMode(this.tbNumberOfGuaranteeAgreement, screenMode);
            // The date pickers expose their own ReadOnly flag, so they are set directly instead of
            // through the SetScreenMode overload.
            this.dtDatumUzavreniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
            this.dtDatumUkonceniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
            this.dtPlatnostZarukyDo.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
        }

        /// <summary>
        /// Hides the popup and refreshes UpdatePanel1 so the partial postback shows the chosen
        /// institution. Only the first selected partner is used. If the list is empty or the first
        /// entry is null, the fields keep their earlier values.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            this.btnVyhledatInstituci.Hide();
            this.UpdatePanel1.Update();
            if (e.Partneri.Count > 0)
            {
                var partner = e.Partneri[0];
                if (partner == null)
                {
                    return;
                }

                this.txtInstituceNazev.Text = partner.ToString();
                this.txtInstituceIC.Text = partner.IcoRc.ToString();
                // The hidden field holds the partner Id that GetData later parses as a long into
                // StatemPodporovanaInstituceId.
                this.hdInstituce.Value = partner.Id.ToString();
            }
        }

        /// <summary>
        /// Clears the partner picker nested inside the popup, so the next time it opens it does not
        /// show the cancelled search.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            var ctl = (KZ_Partner_Vyber)this.btnVyhledatInstituci.FindControl("KZ_Partner_Vyber1");
            ctl.ClearControl();
        }

        #endregion

        /// <summary>
        /// Values that are null on the entity leave the matching drop-downs and amount boxes as
        /// they were, so this should run on a freshly bound form.
        /// </summary>
        public override void Bind(StatniZaruka entity)
        {
            if (entity.StatemPodporovanaInstituceId.HasValue)
            {
                this.hdInstituce.Value = entity.StatemPodporovanaInstituceId.Value.ToString();
                this.txtInstituceNazev.Text = entity.StatemPodporovanaInstituce.NazevPrijmeni;
                this.txtInstituceIC.Text = entity.StatemPodporovanaInstituce.IcoRc;
            }
            else
            {
                // Only the Id is cleared here. The name and IC text boxes are not reset when the
                // entity has no institution.
                this.hdInstituce.Value = string.Empty;
            }

            this.txtZeme.Text = entity.Zeme;
            this.dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            this.dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            this.dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;
            if (entity.CastkaLimituStatemPodporovaneInstituce != null)
            {
                // Amounts are shown in Czech format with a comma as the decimal separator, for
                // example 1234.5 is shown as "1234,5".
                this.txtCastkaLimituInstituce.Text = entity.CastkaLimituStatemPodporovaneInstituce.Value.ToString(CultureInfo.GetCultureInfo("cs-CZ"));
            }

            if (entity.CastkaLimituPoskytujiciZeme != null)
            {
                this.txtLimitPoskytujiciZeme.Text = entity.CastkaLimituPoskytujiciZeme.Value.ToString(CultureInfo.GetCultureInfo("cs-CZ"));
            }

            if (entity.TypRuciteleId != null)
                this.SelectCiselnikDdlValue<Ciselnik_TypRucitele>(this.ddlTypRucitele, entity.TypRuciteleId.GetValueOrDefault());
            if (entity.LimitZavazkuPoskytujiciZeme != null)
                this.SelectCiselnikAnoNeDdlValue(this.ddlLimitZavazkuPoskytujiciZeme, entity.LimitZavazkuPoskytujiciZeme);
            if (entity.LimitZavazkuStatemPodporovaneInstituce != null)
                this.SelectCiselnikAnoNeDdlValue(this.ddlLimitZavazkuInstituce, entity.LimitZavazkuStatemPodporovaneInstituce);

            if (entity.MenaId != null)
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlLimitPoskytujiciZeme_Mena, entity.MenaId.GetValueOrDefault());
            if (entity.MenaLimituStatamPodporovaneInstituceId != null)
                this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlCastkaLimituInstituce_Mena, entity.MenaLimituStatamPodporovaneInstituceId.GetValueOrDefault());
            // A null percentage or agreement number becomes an empty string through
            // Nullable.ToString.
            tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
            tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();

        }

        public override void GetData(ref StatniZaruka entity)
        {
            // Clearing first means every field the form leaves empty ends up null, so blanking a
            // field on screen removes the stored value instead of keeping the old one.
            ClearEntity(ref entity);
            // An empty or non-numeric hidden field fails TryParse, so the institution Id stays
            // null after the clearing above.
            long statInstitution;
            if (long.TryParse(this.hdInstituce.Value, out statInstitution))
            {
                entity.StatemPodporovanaInstituceId = statInstitution;
            }

            int zajistovatelId;
            // Every item value in this list must be numeric, or int.Parse throws. The
            // NORMAL_DDL_NOT_SELECTED placeholder leaves TypRuciteleId null.
            zajistovatelId = int.Parse(this.ddlTypRucitele.SelectedValue);
            if (zajistovatelId != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
            {
                entity.TypRuciteleId = zajistovatelId;
            }

            entity.Zeme = this.txtZeme.Text;
            entity.CastkaLimituPoskytujiciZeme = this.GetNullableDecimalValue(this.txtLimitPoskytujiciZeme.Text);
            entity.CastkaLimituStatemPodporovaneInstituce = this.GetNullableDecimalValue(this.txtCastkaLimituInstituce.Text);
            entity.DatumUzavreni = this.dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.DatumUkonceni = this.dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo = this.dtPlatnostZarukyDo.DateValue;

            // This yes/no list is treated as unset only when its value is empty. The institution
            // list below is checked against the NORMAL_DDL_NOT_SELECTED value instead.
            if (!string.IsNullOrEmpty(this.ddlLimitZavazkuPoskytujiciZeme.SelectedValue))
                entity.LimitZavazkuPoskytujiciZeme = Ciselnik_AnoNe.GetById(this.ddlLimitZavazkuPoskytujiciZeme.SelectedValue);
            if (this.ddlLimitZavazkuInstituce.SelectedValue != KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString())
                entity.LimitZavazkuStatemPodporovaneInstituce = Ciselnik_AnoNe.GetById(this.ddlLimitZavazkuInstituce.SelectedValue);
            else
                entity.LimitZavazkuStatemPodporovaneInstituce = null;


            // An empty currency selection leaves the currency Id null. Any other value is
            // converted to an int.
            if (ddlLimitPoskytujiciZeme_Mena.SelectedValue != null && ddlLimitPoskytujiciZeme_Mena.SelectedValue != "")
                entity.MenaId = Convert.ToInt32(ddlLimitPoskytujiciZeme_Mena.SelectedValue);
            if (ddlCastkaLimituInstituce_Mena.SelectedValue != null && ddlCastkaLimituInstituce_Mena.SelectedValue != "")
                entity.MenaLimituStatamPodporovaneInstituceId = Convert.ToInt32(ddlCastkaLimituInstituce_Mena.SelectedValue);
            // Convert.ToDecimal parses with the current thread culture, so the accepted decimal
            // separator depends on the request culture, not on cs-CZ.
            if (!string.IsNullOrEmpty(this.tbGuaranteePcnt.Text))
                entity.GuaranteePcnt = Convert.ToDecimal(this.tbGuaranteePcnt.Text);
            if (!string.IsNullOrEmpty(this.tbNumberOfGuaranteeAgreement.Text))
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(this.tbNumberOfGuaranteeAgreement.Text);


        }

        /// <summary>
        /// Resets every field that GetData writes. A field added to GetData must be added here too,
        /// or its old value survives when the form leaves it empty.
        /// </summary>
        private static void ClearEntity(ref StatniZaruka entity)
        {
            entity.StatemPodporovanaInstituceId = null;
            entity.TypRuciteleId = null;
            entity.Zeme = null;
            entity.CastkaLimituPoskytujiciZeme = null;
            entity.CastkaLimituStatemPodporovaneInstituce = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;
            entity.LimitZavazkuPoskytujiciZeme = null;
            entity.LimitZavazkuStatemPodporovaneInstituce = null;
            entity.MenaId = null;
            entity.MenaLimituStatamPodporovaneInstituceId = null;
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;

        }

        /// <summary>
        /// Each list is loaded through ZajisteniBll with an empty filter and the user's
        /// CodeLanguage. "Id" is the item value that Bind selects and GetData parses, and
        /// "DisplayField" is the text shown.
        /// </summary>
        public override void BindCiselniky()
        {
            this.ddlTypRucitele.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_TypRucitele>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlTypRucitele.DataValueField = "Id";
            this.ddlTypRucitele.DataTextField = "DisplayField";
            this.ddlTypRucitele.DataBind();

            // Both yes/no drop-downs are filled from Ciselnik_AnoNe, and GetData maps the chosen
            // Id back with Ciselnik_AnoNe.GetById.
            this.ddlLimitZavazkuPoskytujiciZeme.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlLimitZavazkuPoskytujiciZeme.DataValueField = "Id";
            this.ddlLimitZavazkuPoskytujiciZeme.DataTextField = "DisplayField";
            this.ddlLimitZavazkuPoskytujiciZeme.DataBind();

            // The two currency drop-downs are filled from the same Ciselnik_Mena list but store
            // separate currency Ids on the entity.
            this.ddlLimitPoskytujiciZeme_Mena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlLimitPoskytujiciZeme_Mena.DataValueField = "Id";
            this.ddlLimitPoskytujiciZeme_Mena.DataTextField = "DisplayField";
            this.ddlLimitPoskytujiciZeme_Mena.DataBind();

            this.ddlCastkaLimituInstituce_Mena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlCastkaLimituInstituce_Mena.DataValueField = "Id";
            this.ddlCastkaLimituInstituce_Mena.DataTextField = "DisplayField";
            this.ddlCastkaLimituInstituce_Mena.DataBind();

            this.ddlLimitZavazkuInstituce.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlLimitZavazkuInstituce.DataValueField = "Id";
            this.ddlLimitZavazkuInstituce.DataTextField = "DisplayField";
            this.ddlLimitZavazkuInstituce.DataBind();


            this.ddlLimitPoskytujiciZeme_Mena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", CodeLanguage);
            this.ddlLimitPoskytujiciZeme_Mena.DataValueField = "Id";
            this.ddlLimitPoskytujiciZeme_Mena.DataTextField = "DisplayField";
            this.ddlLimitPoskytujiciZeme_Mena.DataBind();

        }
        #endregion
    }
}
