/*
 * A web user control that shows one StatniZaruka record and writes the edited values back into it.
 * It works like the Ruceni detail control: dropdowns are bound on the first request, validators
 * are set up on every request, Bind fills the controls, GetData resets the entity and copies the
 * inputs back, and SetScreenMode toggles editability. It has two differences. The country-limit
 * dropdown is a yes/no list of Ciselnik_AnoNe, and the form also edits the free-text Popis2 and
 * Zakon fields.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_StatniZarukaZeZakona : KZ_AppUserControl<StatniZaruka>
    {
        #region Events

        /// <summary>
        /// The dropdowns are bound only when the page is not posted back, so postbacks keep their
        /// view-state items and the user's selection. The validators are set up again on every
        /// request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCiselniky();

            }
            InitValidators();
        }

        /// <summary>
        /// Only the country-limit dropdown and the guarantor name are validated, both in group
        /// "valGroup". The dropdown validator gets NORMAL_DDL_NOT_SELECTED as its third argument.
        /// </summary>
        private void InitValidators()
        {
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(rfvLimitZavazkuPoskytujiciZeme, "valGroup",
                "Limit závazku poskytující země",
                KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(rfvRucitelNazev, "valGroup",
                "Ručitel");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Modify is the only mode that makes the dates editable and shows the partner search. The
        /// two free-text boxes also follow the screen mode.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            SetScreenMode(ddlLimitZavazkuPoskytujiciZeme, screenMode);
            SetScreenMode(txtCastkaLimituPoskytujiciZeme, screenMode);
            SetScreenMode(ddlMena, screenMode);
            SetScreenMode(tbGuaranteePcnt, screenMode);
            SetScreenMode(tbNumberOfGuaranteeAgreement, screenMode);
            dtDatumUzavreniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            dtDatumUkonceniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            dtPlatnostZarukyDo.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            btnVyhledatRucitele.Visible = (screenMode == KZ_ScreenMode.Modify);

            SetScreenMode(txtPopis, screenMode);
            SetScreenMode(txtZakon, screenMode);
        }
        #endregion
        /// <summary>
        /// The first partner of the result fills the guarantor name, IC and Id boxes. If the list
        /// is empty or its first item is null, those boxes are left as they were, although the
        /// panel is still refreshed.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            btnVyhledatRucitele.Hide();
            UpdatePanel1.Update();

            if (e.Partneri.Count > 0)
            {
                NORSATIX.Isor.KartaZajisteni.Common.Partner p = e.Partneri[0];

                if (p != null)
                {
                    txtRucitelNazev.Text = p.ToString();
                    txtRucitelIC.Text = p.IcoRc.ToString();
                    txtRucitelId.Text = p.Id.ToString();
                }
            }
        }



        /// <summary>
        /// It finds the picker "KZ_Partner_Vyber1" inside btnVyhledatRucitele, casts it to
        /// KZ_Partner_Vyber and clears it.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            KZ_Partner_Vyber obVybratPartnera = (KZ_Partner_Vyber)btnVyhledatRucitele.FindControl("KZ_Partner_Vyber1");
            obVybratPartnera.ClearControl();
        }

        #region AppUserControl
        /// <summary>
        /// If Rucitel is null, the guarantor boxes keep their previous contents. A missing amount
        /// leaves txtCastkaLimituPoskytujiciZeme unchanged as well.
        /// </summary>
        public override void Bind(StatniZaruka entity)
        {
            if (entity.Rucitel != null)
            {
                txtRucitelNazev.Text = entity.Rucitel.ToString();
                txtRucitelIC.Text = entity.Rucitel.IcoRc;
                txtRucitelId.Text = entity.RucitelId.ToString();
            }
            if (entity.CastkaLimituPoskytujiciZeme.HasValue)
            {
                // The amount is always formatted in Czech culture, whatever the thread culture is.
                // For example, 1234.5 is shown as "1234,5".
                txtCastkaLimituPoskytujiciZeme.Text = entity.CastkaLimituPoskytujiciZeme.Value.ToString(CultureInfo.GetCultureInfo("cs-CZ"));

            }
            // The yes/no value is selected through SelectCiselnikAnoNeDdlValue. The currency id
            // uses the generic code-list helper, with null passed as 0.
            SelectCiselnikAnoNeDdlValue(ddlLimitZavazkuPoskytujiciZeme, entity.LimitZavazkuPoskytujiciZeme);
            SelectCiselnikDdlValue<Ciselnik_Mena>(ddlMena, entity.MenaId ?? 0);

            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;

            tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
            tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
            txtPopis.Text = entity.Popis2;
            txtZakon.Text = entity.Zakon;
        }

        public override void GetData(ref StatniZaruka entity)
        {
            // The reset makes blank inputs end up null. DrawingLimit, which this form does not
            // edit, keeps its stored value.
            ClearEntity(ref entity);

            // "" gives a null guarantor, and digits such as "42" give 42. Any other text would
            // make Convert.ToInt64 throw.
            entity.RucitelId = txtRucitelId.Text == "" ? null : (long?)Convert.ToInt64(txtRucitelId.Text);

            // An empty selection leaves the yes/no value null after the reset. Any other value is
            // looked up by its string id through Ciselnik_AnoNe.GetById.
            if (!string.IsNullOrEmpty(ddlLimitZavazkuPoskytujiciZeme.SelectedValue))
            {
                entity.LimitZavazkuPoskytujiciZeme = Ciselnik_AnoNe.GetById(ddlLimitZavazkuPoskytujiciZeme.SelectedValue);
            }
            entity.CastkaLimituPoskytujiciZeme = GetNullableDecimalValue(txtCastkaLimituPoskytujiciZeme.Text);
            // int.Parse needs ddlMena to carry a numeric selected value here, because nothing
            // checks for an empty value first.
            entity.MenaId = int.Parse(ddlMena.SelectedValue);
            entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo = dtPlatnostZarukyDo.DateValue;
            // Both numeric boxes are parsed only when they are not empty, using the current thread
            // culture. An empty box keeps the null set by ClearEntity.
            if (!string.IsNullOrEmpty(tbGuaranteePcnt.Text))
            {
                entity.GuaranteePcnt = Convert.ToDecimal(tbGuaranteePcnt.Text);
            }
            if (!string.IsNullOrEmpty(tbNumberOfGuaranteeAgreement.Text))
            {
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(tbNumberOfGuaranteeAgreement.Text);
            }
            // The text boxes are copied as they are, so an empty box stores "" rather than null.
            entity.Popis2 = txtPopis.Text;
            entity.Zakon = txtZakon.Text;
        }

        /// <summary>
        /// It resets every field that GetData sets, so none of the form's previous values survive.
        /// For example, a blank percentage box ends as a null GuaranteePcnt.
        /// </summary>
        private static void ClearEntity(ref StatniZaruka entity)
        {
            entity.RucitelId = null;
            entity.LimitZavazkuPoskytujiciZeme = null;
            entity.CastkaLimituPoskytujiciZeme = null;
            entity.MenaId = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;
            entity.Zakon = null;
            entity.Popis2 = null;
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Both dropdowns take their values from "Id" and their labels from "DisplayField". The
        /// items are loaded through ZajisteniBll.GetCiselnikList in CodeLanguage, each call with
        /// its own connection from Db.GetConnectionDB.
        /// </summary>
        public override void BindCiselniky()
        {
            ddlLimitZavazkuPoskytujiciZeme.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), "", CodeLanguage);
            ddlLimitZavazkuPoskytujiciZeme.DataValueField = "Id";
            ddlLimitZavazkuPoskytujiciZeme.DataTextField = "DisplayField";
            ddlLimitZavazkuPoskytujiciZeme.DataBind();

            ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), "", CodeLanguage);
            ddlMena.DataValueField = "Id";
            ddlMena.DataTextField = "DisplayField";
            ddlMena.DataBind();
        }
    }
}
