/*
 * Edits the co-debtor part of a guarantee: a partner picked through a popup search, stored as
 * name, IC and hidden id, plus three dates and the guarantee agreement number. Bind fills the form
 * from a Spoludluznik, and GetData writes it back after first clearing the optional fields.
 * SetScreenMode switches the inputs between editable and read-only. The popup's done handler
 * copies the first chosen partner into the form and refreshes UpdatePanel1, and the cancel handler
 * clears the partner selector inside the popup. Page_Load binds code lists only on the first
 * request, but it sets up the required-name validator on every request.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Web.UI.WebControls;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    // Control pro detail záruky - pro typ spoludlužník / Direct bez další spoluúčasti
    public class KZ_Detail_Zaruka_Spoludluznik : KZ_AppUserControl<Spoludluznik>
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected Label lblSpoludluznik;
        protected HiddenField hdSpoludluznikId;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtSpoludluznikNazev;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtSpoludluznikIC;
        protected RequiredFieldValidator rfvSpoludluznikNazev;
        protected Obecne.PopupWindow btnVyhledatSpoludluznika;
        protected Label lblNumberOfGuaranteeAgreement;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected Label lbPlatnostZarukyDo;
        protected NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtPlatnostZarukyDo;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindCiselniky();
            }
            // This runs outside the IsPostBack check, so the validator is set up on postbacks too,
            // not only on the first load.
            this.InitValidators();
        }

        private void InitValidators()
        {
            // Hands the required-name validator, the group name "valGroup" and the text
            // "Spoludlužník" to the shared helper.
            NORSATIX.Isor.Web.UI.ValidationHelper.Initialize(
                rfvSpoludluznikNazev,
                "valGroup",
                "Spoludlužník");
        }

        /// <summary>
        /// Only Edit shows the search button and makes the three date pickers writable. Every other
        /// mode hides the button and locks the pickers. The agreement-number box is handled by the
        /// inherited overload.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            btnVyhledatSpoludluznika.Visible = (screenMode == KZ_ScreenMode.Edit);

            dtDatumUkonceniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
            dtDatumUzavreniZarucniSmlouvy.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
            dtPlatnostZarukyDo.ReadOnly = !(screenMode == KZ_ScreenMode.Edit);
            SetScreenMode(tbNumberOfGuaranteeAgreement, screenMode);
        }


        /// <summary>
        /// Hides the popup and marks UpdatePanel1 for re-rendering. The panel renders later in the
        /// request, so the field values set below still reach the browser.
        /// </summary>
        protected void VyberPartnera_Done(Object sender, VybratPartneryEventArgs e)
        {
            this.btnVyhledatSpoludluznika.Hide();

            this.UpdatePanel1.Update();

            // Only the first selected partner is used. An empty selection, or a null first entry,
            // leaves the form unchanged.
            if (e.Partneri.Count > 0)
            {
                Partner partner = e.Partneri[0];
                if (partner == null)
                    return;

                txtSpoludluznikNazev.Text = partner.ToString();
                txtSpoludluznikIC.Text = partner.IcoRc.ToString();
                hdSpoludluznikId.Value = partner.Id.ToString();
            }
        }


        protected void OnCancel_Click(Object sender, EventArgs e)
        {
            // The cast expects the popup to contain a KZ_Partner_Vyber with the ID
            // KZ_Partner_Vyber1. ClearControl resets that selector.
            KZ_Partner_Vyber ctrl = (KZ_Partner_Vyber)this.btnVyhledatSpoludluznika.FindControl("KZ_Partner_Vyber1");
            ctrl.ClearControl();
        }


        #region KZ_AppUserControl<Spoludluznik> Members

        /// <summary>
        /// A null SpoludluznikId empties the hidden id. A null SpoludluznikPartner, however, leaves
        /// the name and IC boxes as they were. The three dates are copied straight into the
        /// pickers, including nulls.
        /// </summary>
        public override void Bind(Spoludluznik entity)
        {
            if (entity.SpoludluznikId != null)
            {
                hdSpoludluznikId.Value = entity.SpoludluznikId.Value.ToString();
            }
            else
            {
                hdSpoludluznikId.Value = String.Empty;
            }

            if (entity.SpoludluznikPartner != null)
            {
                txtSpoludluznikNazev.Text = entity.SpoludluznikPartner.ToString();
                txtSpoludluznikIC.Text = entity.SpoludluznikPartner.IcoRc;
            }

            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;
            tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
        }

        /// <summary>
        /// Nulls the four optional fields so that an empty input in GetData clears a stored value.
        /// DatumUkonceni and DatumUzavreni are not included because GetData always overwrites them.
        /// </summary>
        private static void ClearEntity(ref Spoludluznik entity)
        {
            entity.SpoludluznikId = null;
            entity.PlatnostZarukyDo = null;
            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;
        }

        /// <summary>
        /// ClearEntity runs first, so every field it covers ends up null unless the form fills it
        /// again. For example, an empty or non-numeric hidden id gives a null SpoludluznikId.
        /// GuaranteePcnt is always returned as null from this control.
        /// </summary>
        public override void GetData(ref Spoludluznik entity)
        {
            ClearEntity(ref entity);
            long l;

            // TryParse accepts only a whole number within the range of long. For example, "42"
            // gives 42.
            if (long.TryParse(hdSpoludluznikId.Value, out l))
            {
                entity.SpoludluznikId = l;
            }

            entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue;
            entity.DatumUzavreni = dtDatumUzavreniZarucniSmlouvy.DateValue;
            entity.PlatnostZarukyDo = dtPlatnostZarukyDo.DateValue;
            if (!String.IsNullOrEmpty(tbNumberOfGuaranteeAgreement.Text))
            {
                // Convert.ToDecimal parses with the current culture. Whether "12,5" or "12.5" is
                // accepted depends on that culture, and text such as "12abc" throws
                // FormatException.
                entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(tbNumberOfGuaranteeAgreement.Text);
            }
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        #endregion

        #region KZ_AppUserControl Members

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }

        #endregion



        public override void BindCiselniky()
        {
            /* nejsou */
        }
    }
}
