/*
 * A web user control that shows one Ruceni record in form fields and reads the edited fields back
 * into it. On the first request it loads the Pravo, LimitZavazkuRucitele and Mena dropdowns, and
 * on every request it sets up the validators. Bind copies entity values into the controls, and
 * GetData first resets the entity and then writes back only the inputs that hold a value.
 * SetScreenMode switches the inputs between editable and read-only. The guarantor fields are
 * filled either by Bind or by the result of the partner picker inside btnVyhledatRucitele.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_Detail_Zaruka_Ruceni : KZ_AppUserControl<Ruceni>
    {
        #region Events

        /// <summary>
        /// The dropdowns are bound only on the first load; on a postback they keep their items
        /// through view state, and binding them again would reset what the user selected. The
        /// validators are set up on every request, postbacks included.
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
        /// All three validators share the group "valGroup" with the other validators. The two
        /// dropdown validators also get KZ_Validators.NORMAL_DDL_NOT_SELECTED as a third argument,
        /// which the guarantor name validator does not.
        /// </summary>
        private void InitValidators()
        {
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(rfvLimitZavazkuRucitele, "valGroup",
                "Limit závazku ručitele",
                KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(rfvPravo, "valGroup",
                "Právo",
                KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString());
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(rfvRucitelNazev, "valGroup",
                "Ručitel");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only KZ_ScreenMode.Modify makes the three date pickers editable and shows the partner
        /// search. Any other mode leaves the dates read-only and hides the search.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            SetScreenMode(ddlPravo, screenMode);
            SetScreenMode(ddlLimitZavazkuRucitele, screenMode);
            SetScreenMode(txtCastkaLimitu, screenMode);
            SetScreenMode(ddlMena, screenMode);
            SetScreenMode(tbGuaranteePcnt, screenMode);
            SetScreenMode(tbNumberOfGuaranteeAgreement, screenMode);
            dtDatumUzavreniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            dtDatumUkonceniZarucniSmlouvy.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            dtPlatnostZarukyDo.ReadOnly = (screenMode != KZ_ScreenMode.Modify);
            btnVyhledatRucitele.Visible = (screenMode == KZ_ScreenMode.Modify);
        }
        #endregion
        /// <summary>
        /// Only the first partner in the result is used. An empty list or a null first entry leaves
        /// the guarantor name, IC and Id boxes as they were. UpdatePanel1.Update() is called before
        /// that, so the panel is refreshed in either case.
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
        /// The cast assumes btnVyhledatRucitele contains a child with ID "KZ_Partner_Vyber1" of
        /// type KZ_Partner_Vyber. ClearControl is called on that child.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            KZ_Partner_Vyber obVybratPartnera = (KZ_Partner_Vyber)btnVyhledatRucitele.FindControl("KZ_Partner_Vyber1");
            obVybratPartnera.ClearControl();
        }

        #region AppUserControl
        /// <summary>
        /// When Rucitel is null, the three guarantor text boxes are not touched and keep their
        /// earlier text. Null code-list ids are passed to SelectCiselnikDdlValue as 0.
        /// </summary>
        public override void Bind(Ruceni entity)
        {
            if (entity.Rucitel != null)
            {
                txtRucitelNazev.Text = entity.Rucitel.ToString();
                txtRucitelIC.Text = entity.Rucitel.IcoRc;
                txtRucitelId.Text = entity.RucitelId.ToString();
            }
            // Castka, GuaranteePcnt and NumberOfGuaranteeAgreement can be null, and a null
            // nullable value gives an empty string from ToString. These boxes therefore show blank
            // rather than "0".
            txtCastkaLimitu.Text = entity.Castka.ToString();
            SelectCiselnikDdlValue<Ciselnik_Pravo>(ddlPravo, entity.PravoId ?? 0);
            SelectCiselnikDdlValue<Ciselnik_LimitZavazkuRucitele>(ddlLimitZavazkuRucitele, entity.LimitZavazkuRuciteleId ?? 0);
            SelectCiselnikDdlValue<Ciselnik_Mena>(ddlMena, entity.MenaId ?? 0);
            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;
            tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
            tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
        }

        /// <summary>
        /// Fields whose input is blank or not selected stay null because of ClearEntity. The whole
        /// state comes from the form, not from what the entity held before.
        /// </summary>
        public override void GetData(ref Ruceni entity)
        {
            ClearEntity(ref entity);

            // The hidden Id text decides the guarantor. "" gives null, and "42" gives 42. A
            // non-numeric text would make Convert.ToInt64 throw.
            entity.RucitelId = txtRucitelId.Text == "" ? null : (long?)Convert.ToInt64(txtRucitelId.Text);
            entity.Castka = GetNullableDecimalValue(txtCastkaLimitu.Text);
            entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo = dtPlatnostZarukyDo.DateValue;
            // Two cases leave PravoId null: a value of "", or a value equal to
            // NORMAL_DDL_NOT_SELECTED, the placeholder item. A selected value of "3" stores 3. The
            // limit dropdown below follows the same rule.
            if (ddlPravo.SelectedValue != null && ddlPravo.SelectedValue != "")
            {
                int pomPravoId = Convert.ToInt32(ddlPravo.SelectedValue);
                if (pomPravoId != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
                {
                    entity.PravoId = pomPravoId;
                }
            }
            if (ddlLimitZavazkuRucitele.SelectedValue != null && ddlLimitZavazkuRucitele.SelectedValue != "")
            {
                int pomLimitZavazkuRuciteleId = Convert.ToInt32(ddlLimitZavazkuRucitele.SelectedValue);
                if (pomLimitZavazkuRuciteleId != KZ_Validators.NORMAL_DDL_NOT_SELECTED)
                {
                    entity.LimitZavazkuRuciteleId = pomLimitZavazkuRuciteleId;
                }
            }
            // MenaId is stored for any non-empty value, because the placeholder filter used by the
            // two dropdowns above is not applied here.
            if (ddlMena.SelectedValue != null && ddlMena.SelectedValue != "")
                entity.MenaId = Convert.ToInt32(ddlMena.SelectedValue);

            // Convert.ToDecimal parses with the current thread culture, so the decimal separator
            // the user types must match that culture.
            if (!string.IsNullOrEmpty(tbGuaranteePcnt.Text))
            {
                entity.GuaranteePcnt = Convert.ToDecimal(tbGuaranteePcnt.Text);
            }
            if (!string.IsNullOrEmpty(tbNumberOfGuaranteeAgreement.Text))
            {
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(tbNumberOfGuaranteeAgreement.Text);
            }
        }

        /// <summary>
        /// It nulls each field that GetData writes, so that the conditional assignments there leave
        /// unset fields null.
        /// </summary>
        private static void ClearEntity(ref Ruceni entity)
        {
            entity.RucitelId = null;
            entity.Castka = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;
            entity.PravoId = null;
            entity.LimitZavazkuRuciteleId = null;
            entity.MenaId = null;
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;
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
        /// Each dropdown takes its values from the "Id" property and its labels from "DisplayField"
        /// of the code-list items. The items are loaded in the page's CodeLanguage with an empty
        /// string as the second argument.
        /// </summary>
        public override void BindCiselniky()
        {
            ddlPravo.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Pravo>(cz.belletix.isor.Frame.Db.GetConnectionDB(), "", CodeLanguage);
            ddlPravo.DataValueField = "Id";
            ddlPravo.DataTextField = "DisplayField";
            ddlPravo.DataBind();

            ddlLimitZavazkuRucitele.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_LimitZavazkuRucitele>(cz.belletix.isor.Frame.Db.GetConnectionDB(), "", CodeLanguage);
            ddlLimitZavazkuRucitele.DataValueField = "Id";
            ddlLimitZavazkuRucitele.DataTextField = "DisplayField";
            ddlLimitZavazkuRucitele.DataBind();

            ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(cz.belletix.isor.Frame.Db.GetConnectionDB(), "", CodeLanguage);
            ddlMena.DataValueField = "Id";
            ddlMena.DataTextField = "DisplayField";
            ddlMena.DataBind();
        }
    }
}
