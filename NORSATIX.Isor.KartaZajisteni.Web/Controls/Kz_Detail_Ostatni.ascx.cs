/*
 * Edits the extra fields of an OstatniZajisteni record: a guarantee panel, a contract number, a
 * description, an account number and three dates. Which fields are shown and which fields carry
 * data both depend on the record's type. JeZaruka tests TypZajisteniId against three numeric IDs
 * for the guarantee panel. Switches over TypZajisteniUI pick the contract-number, description and
 * account groups. Bind copies entity values into the controls, while GetData first clears every
 * field it owns with ClearEntity and then copies back only the groups that apply, so text left in
 * hidden fields never reaches the entity.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



using NORSATIX.Isor.KartaZajisteni.Web.Core;

using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.KartaZajisteni.Web.Obecne;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Web.app.KartaZajisteni.Obecne;


namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Ostatni : KZ_AppUserControl<OstatniZajisteni>, IKZControl
    {
        #region Formularove prvky (designer)

        /// <summary>
        /// Toggled by JeZaruka, both in SetControlsVisibilityByType and in Bind, so it is shown
        /// only for type IDs 120, 128 and 129.
        /// </summary>
        protected Panel pnlZarukyException;

        protected Label lblGuaranteePcnt;  // Procentní zastoupení ze zaručované částky
        protected Label lblNumberOfGuaranteeAgreement;  // Číslo ručitelské smlouvy nebo jeho část
        protected Label lblCisloSmlouvy;

        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbGuaranteePcnt;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox tbNumberOfGuaranteeAgreement;
        protected ExtendedTextBox txtCisloSmlouvy;

        protected PlaceHolder phSmlouva;

        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected Label lbPlatnostZarukyDo;

        protected DatePickerAjax dtDatumUzavreniZarucniSmlouvy;
        protected DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected DatePickerAjax dtPlatnostZarukyDo;

        protected PlaceHolder phPopis;

        protected Label lblPopis;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtPopis;

        protected PlaceHolder phUcet;

        protected Label lblCisloUctu;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtCisloUctuCDCP;

        #endregion

        #region Pozadavky tridy Page

        #endregion

        #region Udalosti formulare

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                BindCiselniky();
            }
        }

        #endregion

        #region Metody, eventhandlery

        /// <summary>
        /// Any mode other than KZ_ScreenMode.Edit makes the three date pickers read-only; the five
        /// text boxes go through the two-argument SetScreenMode overload instead.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            dtDatumUzavreniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            dtDatumUkonceniZarucniSmlouvy.ReadOnly = screenMode != KZ_ScreenMode.Edit;
            dtPlatnostZarukyDo.ReadOnly = screenMode != KZ_ScreenMode.Edit;

            SetScreenMode(tbGuaranteePcnt, screenMode);
            SetScreenMode(tbNumberOfGuaranteeAgreement, screenMode);
            SetScreenMode(txtPopis, screenMode);
            SetScreenMode(txtCisloSmlouvy, screenMode);
            SetScreenMode(txtCisloUctuCDCP, screenMode);
        }

        /// <summary>
        /// The panel is hidden first and shown again only when JeZaruka accepts the ID, so a null
        /// or unknown ID leaves it hidden.
        /// </summary>
        public void SetControlsVisibilityByType(long? typZajisteniId)
        {
            pnlZarukyException.Visible = false;
            if (typZajisteniId != null && JeZaruka(typZajisteniId))
                pnlZarukyException.Visible = true;
        }

        /// <summary>
        /// Fills the controls from the entity. For a non-guarantee type, the two guarantee boxes
        /// are set to null so that no earlier text stays in them. The contract number, description
        /// and account are written only for their types, so for other types those boxes keep
        /// whatever text they already had. The three dates are always copied, nulls included.
        /// </summary>
        public override void Bind(OstatniZajisteni entity)
        {
            if (JeZaruka((long?)entity.TypZajisteniId))
            {
                pnlZarukyException.Visible = true;
                // Both properties are nullable, since ClearEntity sets them to null, so a missing
                // value gives an empty box rather than an exception.
                tbGuaranteePcnt.Text = entity.GuaranteePcnt.ToString();
                tbNumberOfGuaranteeAgreement.Text = entity.NumberOfGuaranteeAgreement.ToString();
            }
            else
            {
                pnlZarukyException.Visible = false;
                tbGuaranteePcnt.Text = null;
                tbNumberOfGuaranteeAgreement.Text = null;
            }

            // These three switches mirror the ones in GetData and
            // PerformActionAfterControlTypeSelection. A type added to only one of them gets its
            // value shown but cleared on save, or saved but never shown.
            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLPodilovyList:
                case SkupinyZajisteni_Typy.ZaruceneCPLInvesticniBlok:
                case SkupinyZajisteni_Typy.ZaruceneCPLDluhopis:
                    txtCisloSmlouvy.Text = entity.CisloSmlouvy;
                    break;
            }

            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLCenoveDokumenty:
                case SkupinyZajisteni_Typy.ZaruceneCPLOstatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_Ostatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_nezadluzenosti:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_solventnosti:
                // Uver_CDCP is listed here and in the account switch below, so it is the one type
                // that gets both a description and an account number.
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    txtPopis.Text = entity.Popis2;
                    break;
            }

            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    txtCisloUctuCDCP.Text = entity.CisloUctuCDCP;
                    break;
            }

            #region Datumy

            dtDatumUzavreniZarucniSmlouvy.DateValue = entity.DatumUzavreni;
            dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;
            dtPlatnostZarukyDo.DateValue = entity.PlatnostZarukyDo;
            #endregion
        }

        /// <summary>
        /// Writes the form back into the entity passed by reference. ClearEntity runs first, so
        /// every field that does not apply to the current type ends up null. Only the groups
        /// matching TypZajisteniUI and TypZajisteniId are then filled. Those two type fields are
        /// not cleared, so the type already on the entity decides what is read.
        /// </summary>
        public override void GetData(ref OstatniZajisteni entity)
        {
            ClearEntity(ref entity);

            #region Datumy

            // An empty picker leaves the date at the null that ClearEntity set.
            if (dtDatumUzavreniZarucniSmlouvy.DateValue != null)
                entity.DatumUzavreni = (DateTime)dtDatumUzavreniZarucniSmlouvy.DateValue;

            if (dtDatumUkonceniZarucniSmlouvy.DateValue != null)
                entity.DatumUkonceni = (DateTime)dtDatumUkonceniZarucniSmlouvy.DateValue;

            if (dtPlatnostZarukyDo.DateValue != null)
                entity.PlatnostZarukyDo = (DateTime)dtPlatnostZarukyDo.DateValue;

            #endregion

            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLPodilovyList:
                case SkupinyZajisteni_Typy.ZaruceneCPLInvesticniBlok:
                case SkupinyZajisteni_Typy.ZaruceneCPLDluhopis:
                    entity.CisloSmlouvy = txtCisloSmlouvy.Text;
                    break;
            }

            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLCenoveDokumenty:
                case SkupinyZajisteni_Typy.ZaruceneCPLOstatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_Ostatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_nezadluzenosti:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_solventnosti:
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    entity.Popis2 = txtPopis.Text;
                    break;
            }

            switch (entity.TypZajisteniUI)
            {
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    entity.CisloUctuCDCP = txtCisloUctuCDCP.Text;
                    break;
            }


            // Guarantee values are read only for JeZaruka types, and an empty box keeps null.
            // Convert.ToDecimal parses with the current culture, so whether 12,5 or 12.5 is
            // accepted depends on it, and unparsable text throws FormatException.
            if (JeZaruka((long?)entity.TypZajisteniId))
            {
                if (!String.IsNullOrEmpty(tbGuaranteePcnt.Text))
                    entity.GuaranteePcnt = Convert.ToDecimal(tbGuaranteePcnt.Text);
                if (!String.IsNullOrEmpty(tbNumberOfGuaranteeAgreement.Text))
                    entity.NumberOfGuaranteeAgreement = Convert.ToDecimal(tbNumberOfGuaranteeAgreement.Text);
            }
        }

        /// <summary>
        /// Resets every field that GetData may set, so a field skipped for the current type stays
        /// null instead of keeping its previous value. The type fields are left alone because
        /// GetData reads them afterwards.
        /// </summary>
        private static void ClearEntity(ref OstatniZajisteni entity)
        {
            // Vynulovani datumu

            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.PlatnostZarukyDo = null;

            entity.GuaranteePcnt = null;
            entity.NumberOfGuaranteeAgreement = null;

            entity.CisloSmlouvy = null;
            entity.Popis2 = null;
            entity.CisloUctuCDCP = null;
        }

        /// <summary>
        /// Vraci true, pokud se jedna o jeden z typu zarucni zajisteni definovaneho v case.
        /// </summary>
        private static bool JeZaruka(long? typZajisteniId)
        {
            // A null ID, or any ID other than the three listed, yields false; for example, 128
            // returns true and 121 returns false.
            if (typZajisteniId != null)
            {
                // Bankovni zaruka, Financni zaruka, Zaruka pojistitele
                if (typZajisteniId == 120 || typZajisteniId == 128 || typZajisteniId == 129)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Ostatni

        /// <summary>
        /// Sets visibility after a type is chosen. The contract number and the validity date are
        /// hidden first and shown again only for their types: the three ZaruceneCPL podilovy,
        /// investicni and dluhopis cases show the contract number, and the two Rucitelske cases
        /// show the validity date. The placeholders are switched only for the listed types: the
        /// description types hide phSmlouva and show phPopis, and Uver_CDCP also shows phUcet. Any
        /// other type leaves all three placeholders as they were.
        /// </summary>
        public void PerformActionAfterControlTypeSelection(SkupinyZajisteni_Typy typ, SkupinyZajisteni skupina)
        {
            lblCisloSmlouvy.Visible = txtCisloSmlouvy.Visible = false;
            lbPlatnostZarukyDo.Visible = dtPlatnostZarukyDo.Visible = false;
            switch (typ)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLPodilovyList:
                case SkupinyZajisteni_Typy.ZaruceneCPLInvesticniBlok:
                case SkupinyZajisteni_Typy.ZaruceneCPLDluhopis:
                    lblCisloSmlouvy.Visible = txtCisloSmlouvy.Visible = true;
                    break;
            }

            switch (typ)
            {
                case SkupinyZajisteni_Typy.RucitelskeProhlaseni:
                case SkupinyZajisteni_Typy.RucitelskePrekladatelskeProhlaseni:
                    lbPlatnostZarukyDo.Visible = dtPlatnostZarukyDo.Visible = true;
                    break;
            }

            // Nastaveni vizibility panelů
            switch (typ)
            {
                case SkupinyZajisteni_Typy.ZaruceneCPLCenoveDokumenty:
                case SkupinyZajisteni_Typy.ZaruceneCPLOstatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_Ostatni:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_nezadluzenosti:
                case SkupinyZajisteni_Typy.Prohlaseni_k_CPL_o_solventnosti:
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    phSmlouva.Visible = false;
                    phPopis.Visible = true;
                    break;
            }

            // Nastaveni vizibility panelů
            switch (typ)
            {
                case SkupinyZajisteni_Typy.Uver_CDCP:
                    phUcet.Visible = true;
                    break;
            }

        }

        #endregion


    }
}
