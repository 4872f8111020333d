/*
 * A detail panel for a receivable (Pohledavka) that copies data between the entity and its form
 * fields. Those fields are the customer partner, the contract number, two contract dates and two
 * yes/no registry selections. Bind fills the form, and GetData validates the registry fields,
 * clears part of the entity and writes the form values back. Which sections are shown depends on
 * the security type: SetOdberatelVisiblity and SetZapsanoVRegistruVisiblity toggle the panels, and
 * GetData reads a section only when it applies. Changing either registry dropdown asks the
 * enclosing KZ_Detail to run SetDiskont, reached through a fixed chain of parent controls.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
    {
    public class KZ_Detail_Pohledavky : KZ_AppUserControl<Pohledavka>
        {
        protected UpdatePanel UpdatePanel1;
        protected Panel pnlOdberatel;
        protected Label lblOdberatelNazevPrijmeni;
        protected Label lblOdberatelIcoRc;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtOdberatelNazevPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtOdberatelIcRc;
        protected NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatOdberatele;
        /// <summary>
        /// Holds the selected partner's Id as text; GetData converts it with Convert.ToInt64 when a
        /// customer is required.
        /// </summary>
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtOdberatelId;
        protected Label lblDatumUzavrenizarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected Label lblCisloSmlouvy;
        protected NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUzavrenizarucniSmlouvy;
        protected NORSATIX.Isor.KartaZajisteni.Web.Obecne.DatePickerAjax dtDatumUkonceniZarucniSmlouvy;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtCisloSmlouvy;
        /// <summary>
        /// Panel with the two registry dropdowns. Its visibility decides whether GetData validates
        /// and reads them.
        /// </summary>
        protected Panel pRegister;
        protected Label lblZapsanoVRegistru;
        protected Label lblRIS;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlZapsanoVRegistru;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlRIS;

        #region EVENTS
        /// <summary>
        /// The dropdown items are bound only on the first request; on postbacks they are kept in
        /// view state, along with the user's selection.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
            {
            if (!IsPostBack)
                {
                BindCiselniky();
                }
            }

        /// <summary>
        /// nastaví stav obrazovky, zda je stranka v rezimu pro vytvoreni nove entity, nebo zobrazeni projiz
        /// </summary>
        /// <param name="screenMode"></param>
        public void SetScreenMode(KZ_ScreenMode screenMode)
            {
            // Only Create mode allows editing; every other mode makes the fields read-only and
            // hides the partner search.
            bool isCreate = screenMode == KZ_ScreenMode.Create;
            // tlacitko pro vyhledani odberatele je viditelne jen v rezimu pro vytvoreni noveho zaznamu
            btnVyhledatOdberatele.Visible = isCreate;
            dtDatumUkonceniZarucniSmlouvy.ReadOnly = !isCreate;
            dtDatumUzavrenizarucniSmlouvy.ReadOnly = !isCreate;

            // The remaining inputs are switched by the base-class SetScreenMode overload, which
            // receives the same mode.
            SetScreenMode(txtCisloSmlouvy, screenMode);
            SetScreenMode(ddlZapsanoVRegistru, screenMode);
            SetScreenMode(ddlRIS, screenMode);
            }
        /// <summary>
        /// Zpracování události po vyběru partnera ze seznamu partnerů
        /// </summary>
        /// <param name="e"></param>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
            {
            // The popup is hidden and the update panel refreshed before the result is checked, so
            // the popup closes even when nothing was selected.
            this.btnVyhledatOdberatele.Hide();
            this.UpdatePanel1.Update();

            // Only the first partner in the list is used. An empty list, or a null first entry,
            // leaves the customer fields unchanged.
            if (e.Partneri.Count > 0)
                {
                Partner partner = e.Partneri[0];
                if (partner == null)
                    {
                    return;
                    }
                this.txtOdberatelNazevPrijmeni.Text = partner.ToString();
                this.txtOdberatelIcRc.Text = partner.IcoRc;
                this.txtOdberatelId.Text = partner.Id.ToString();                
                }
            }

        /// <summary>
        /// zpracování kliknutí na tlačítko Storno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnCancel_Click(object sender, EventArgs e)
            {
            // Looks up the partner picker nested inside the search popup under the ID
            // KZ_Partner_Vyber1 and resets it when the user cancels.
            KZ_Partner_Vyber objPartner = (KZ_Partner_Vyber)this.btnVyhledatOdberatele.FindControl("KZ_Partner_Vyber1");
            objPartner.ClearControl();
            }
       
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Nabindování objektu
        /// </summary>
        /// <param name="entity">Model</param>
        public override void Bind(Pohledavka entity)
            {
            // Without a partner the name, ID and txtOdberatelId fields keep their current text.
            if (entity.OdberatelPartner != null)
                {
                this.txtOdberatelNazevPrijmeni.Text = entity.OdberatelPartner.ToString();
                this.txtOdberatelIcRc.Text = entity.OdberatelPartner.IcoRc;
                this.txtOdberatelId.Text = entity.OdberatelPartner.Id.ToString();
                }            
            // The contract number and both dates are always copied, so null entity dates are
            // passed to the date pickers as they are.
            txtCisloSmlouvy.Text = entity.CisloSmlouvy;
            this.dtDatumUzavrenizarucniSmlouvy.DateValue = entity.DatumUzavreni;  
            this.dtDatumUkonceniZarucniSmlouvy.DateValue = entity.DatumUkonceni;  

            // Both registry selections are set through SelectYesNoValue, using the entity's stored
            // integer values.
            this.SelectYesNoValue(this.ddlZapsanoVRegistru.Items, entity.ZapsanoVRegistru);
            this.SelectYesNoValue(this.ddlRIS.Items, entity.EvidenceVRIS);

            }
        /// <summary>
        /// Vyplnění objektu daty z obrazovky
        /// </summary>
        /// <param name="entity">Model</param>
        public override void GetData(ref Pohledavka entity)
            {
            // The registry values are required only when the register panel is shown and the
            // entity has no Diskont yet. In that case an empty selection in either dropdown aborts
            // with a user-facing exception before anything on the entity is changed.
            if (this.pRegister.Visible == true)
                {
                if (entity.Diskont == null)
                    {
                    if (string.IsNullOrEmpty(this.ddlRIS.SelectedValue) || string.IsNullOrEmpty(this.ddlZapsanoVRegistru.SelectedValue))
                        {
                        throw new Exception("Před uložením prosím vyplňte hodnotu v polích Zapsáno v registru a Evidence v RIS, aby bylo možné určit minimální výši diskontu.");
                        }
                    }
                }
            // Resets the partner Id, both dates and the contract number, so any field the form
            // leaves empty ends up null. ZapsanoVRegistru and EvidenceVRIS are not reset and keep
            // their previous values when their panel is hidden or empty.
            ClearEntity(ref entity);
            // TypZajisteniId must have a value here, because .Value is read and cast to the enum.
            // The partner Id is written only for types that need a customer and only when a
            // partner was chosen.
            if ((this.IsOdberatelNeeded((SkupinyZajisteni_Typy)entity.TypZajisteniId.Value))
                && !string.IsNullOrEmpty(this.txtOdberatelId.Text))
                {
                entity.OdberatelPartnerId = Convert.ToInt64(this.txtOdberatelId.Text);
                }
            entity.CisloSmlouvy = this.txtCisloSmlouvy.Text;
            if (dtDatumUzavrenizarucniSmlouvy.DateValue != null)
                {
                entity.DatumUzavreni = dtDatumUzavrenizarucniSmlouvy.DateValue.Value;
                }
            if (dtDatumUkonceniZarucniSmlouvy.DateValue != null)
                {
                entity.DatumUkonceni = dtDatumUkonceniZarucniSmlouvy.DateValue.Value;
                }
            // Each registry value is stored only when the panel is visible and an item with a
            // non-empty value is selected; the value is converted with Convert.ToInt32.
            if ((this.pRegister.Visible == true) && !string.IsNullOrEmpty(this.ddlZapsanoVRegistru.SelectedValue))
                {
                entity.ZapsanoVRegistru = Convert.ToInt32(this.ddlZapsanoVRegistru.SelectedValue);
                }
            if ((this.pRegister.Visible == true) && !string.IsNullOrEmpty(this.ddlRIS.SelectedValue))
                {
                entity.EvidenceVRIS = Convert.ToInt32(this.ddlRIS.SelectedValue);
                }

            }

        /// <summary>
        /// Nulls exactly four members: the customer Id, both contract dates and the contract
        /// number.
        /// </summary>
        private static void ClearEntity(ref Pohledavka entity)
            {
            entity.OdberatelPartnerId = null;
            entity.DatumUzavreni = null;
            entity.DatumUkonceni = null;
            entity.CisloSmlouvy = null;
            }

        /// <summary>
        /// Six receivable types require a customer and return true. The three listed types and any
        /// type not named return false.
        /// </summary>
        private bool IsOdberatelNeeded(SkupinyZajisteni_Typy typZajisteni)
            {
            switch (typZajisteni)
                {
                case SkupinyZajisteni_Typy.Pohledavka:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyODilo:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyDilo:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyNajem:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyODilo_SmlouvaORealizaciZakazky:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyODilo_StVynosy:
                    return true;
                case SkupinyZajisteni_Typy.PohledavkaPodleRezieSmlouva:
                case SkupinyZajisteni_Typy.PohledavkaPodleRezieSmlouva_Internet:
                case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyODilo_Pozastavka:
                default:
                    return false;
                }
            }

        /// <summary>
        /// Only the retention type (Pozastavka) hides the registry fields; every other type,
        /// including non-receivable ones, shows them.
        /// </summary>
        private bool IsZapsanoVRegistruNeeded(SkupinyZajisteni_Typy typZajisteni)
            {
            switch (typZajisteni)
                {
                    case SkupinyZajisteni_Typy.PohledavkaPodleSmlouvyODilo_Pozastavka:
                        return false;
                    default:
                        return true;
                }
            
            }


        public void SetOdberatelVisiblity(SkupinyZajisteni_Typy typZajisteni)
            {
            // The customer fields are blanked only when the panel's visibility actually changes.
            // This keeps a partner that was already chosen while the type changes between two
            // types that both need a customer.
            var oldVisible = pnlOdberatel.Visible;
            pnlOdberatel.Visible = this.IsOdberatelNeeded(typZajisteni);
            if (oldVisible != pnlOdberatel.Visible)
                {
                this.txtOdberatelId.Text = "";
                this.txtOdberatelNazevPrijmeni.Text = "";
                this.txtOdberatelIcRc.Text = "";
                }
            }

        public void SetZapsanoVRegistruVisiblity(SkupinyZajisteni_Typy typZajisteni)
            {
            // Sets the register panel's visibility from the type. GetData then follows this
            // visibility when deciding whether to validate and read the dropdowns.
            this.pRegister.Visible = this.IsZapsanoVRegistruNeeded(typZajisteni);            
            }

        public override bool Validate()
            {
            throw new NotImplementedException();
            }
        #endregion PUBLIC METHODS

        #region OVERRIDE

        public override string Subsystem
            {
            get { throw new NotImplementedException(); }
            }

        protected override AppUrlParameters GetCurrentReturnUrl()
            {
            throw new NotImplementedException();
            }

        /// <summary>
        /// The registry dropdown is filled by BindYesNoList and the RIS dropdown by BindNoYesList,
        /// so the two lists are built by different helpers.
        /// </summary>
        public override void BindCiselniky()
            {
            this.BindYesNoList(this.ddlZapsanoVRegistru);
            this.BindNoYesList(this.ddlRIS);
            }

        #endregion OVERRIDE

        /// <summary>
        /// Both dropdown handlers only delegate to the parent detail control, which reads the new
        /// values back through the GetSelected methods.
        /// </summary>
        protected void ddlZapsanoVRegistru_SelectedIndexChanged(object sender, EventArgs e)
            {            
            this.GetDetailControl().SetDiskont();
            }
        protected void ddlRIS_SelectedIndexChanged(object sender, EventArgs e)
            {            
            this.GetDetailControl().SetDiskont();
            }
        public int GetSelectedZapsanoVRegistru()
            {
            // A null or whitespace-only selection gives -1. Any other value is converted with
            // Convert.ToInt32, so a value like "1" becomes 1.
            if ((this.ddlZapsanoVRegistru.SelectedValue != null) && (this.ddlZapsanoVRegistru.SelectedValue.Trim() != string.Empty))
                {
                return Convert.ToInt32(this.ddlZapsanoVRegistru.SelectedValue);
                }
            return -1; // nema hodnotu a tedy nelze konvertovat -> vraci -1 coz je NEPLATI

            }
        public int GetSelectedEvidenceVRIS()
            {
            if ((this.ddlRIS.SelectedValue != null) && (this.ddlRIS.SelectedValue.Trim() != string.Empty))
                {
                return Convert.ToInt32(this.ddlRIS.SelectedValue);
                }
            return -1; // nema hodnotu a tedy nelze konvertovat -> vraci -1 coz je NEPLATI
            }

        /// <summary>
        /// Expects this control to sit directly inside a KZ_Detail_ZakladniInformace whose
        /// ParentIsorControl is a KZ_Detail. A different nesting makes these casts throw
        /// InvalidCastException.
        /// </summary>
        private KZ_Detail GetDetailControl()
            {            
            KZ_Detail_ZakladniInformace kzDetailZakladniInformace = (KZ_Detail_ZakladniInformace)this.Parent;
            return (KZ_Detail)kzDetailZakladniInformace.ParentIsorControl;
            }

       
        }
    }
