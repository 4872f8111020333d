/*
 * A user control that shows and edits one partner and a liability-limit block (yes/no limit,
 * amount, currency) on a SmenkaDetail. Bind copies entity values into the text boxes and
 * dropdowns, and GetData resets those entity fields and reads them back from the form.
 * BindCiselniky fills both dropdowns from code lists. The partner is picked in a popup search
 * whose Done handler writes the name, IC/RC and partner id into text boxes. GetData reads back
 * only that id, so the id box is the state shared between selection and saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Nemo;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Web.UI.Controls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Detail_Smenka_Avalist : KZ_AppUserControl<SmenkaDetail>
    {
        #region Controls
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblAvalistaPC;
        protected System.Web.UI.WebControls.Label lblAvalistaNazevPrijmeni;
        protected System.Web.UI.WebControls.Label lblAvalistaIcRc;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtAvalistaNazevPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtAvalistaIcRc;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvAvalistaNazevPrijmeni;
        protected NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatAvalistu;
        protected System.Web.UI.WebControls.Label lblLimitZavazku;
        protected System.Web.UI.WebControls.Label lblCastka;
        protected System.Web.UI.WebControls.Label lblMena;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlLimitZavazku;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtCastka;
        protected NORSATIX.Isor.Web.UI.Controls.DropDownList ddlMena;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtIdAvalista;
        #endregion

        #region Page events
        /// <summary>
        /// Code lists are loaded only on the first request, so a postback does not rebind the
        /// dropdowns, while the validator is set up on every request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindCiselniky();
            }

            InitValidators();
        }
        #endregion

        #region Controller methods
        private void InitValidators()
        {
            ValidationHelper.Initialize(this.rfvAvalistaNazevPrijmeni, "valGroup", "Avalista");
        }


        /// <summary>
        /// Only the search popup trigger and the three limit controls follow the mode here; the
        /// name and IC/RC text boxes are not touched.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            btnVyhledatAvalistu.Visible = screenMode == KZ_ScreenMode.Edit;
            SetScreenMode(ddlLimitZavazku, screenMode);
            SetScreenMode(ddlMena, screenMode);
            SetScreenMode(txtCastka, screenMode);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
        }

        #endregion

        #region Avalista methods

        /// <summary>
        /// The popup is hidden and the panel refreshed before the result is checked, so the popup
        /// closes even when nothing was picked. Only the first returned partner is used, and an
        /// empty list or a null first entry leaves the current fields as they were.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            btnVyhledatAvalistu.Hide();
            UpdatePanel1.Update();
            if (e.Partneri.Count > 0)
            {
                var partner = e.Partneri[0];
                if (partner == null)
                    return;

                this.txtAvalistaNazevPrijmeni.Text = partner.ToString();
                this.txtAvalistaIcRc.Text = partner.IcoRc;
                this.txtIdAvalista.Text = partner.Id.ToString();
            }
        }

        /// <summary>
        /// Cancelling clears the partner selector nested in the popup, found by its ID, so the next
        /// search starts empty; this control's own fields keep their values.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            var ucPartner = (KZ_Partner_Vyber)btnVyhledatAvalistu.FindControl("KZ_Partner_Vyber1");
            ucPartner.ClearControl();
        }

        #endregion

        #region IZajisteniControl Members

        public override void Bind(SmenkaDetail entity)
        {
            // If the entity has no guarantor loaded, the name and IC/RC fields are left empty.
            this.txtAvalistaNazevPrijmeni.Text = entity.Avalista != null ? entity.Avalista.ToString() : "";
            this.txtAvalistaIcRc.Text = entity.Avalista != null ? entity.Avalista.IcoRc : "";
            // A null id or amount gives an empty string, because ToString on an empty nullable
            // returns "".
            this.txtIdAvalista.Text = entity.AvalistaId.ToString();
            this.txtCastka.Text = entity.CastkaLimitu.ToString();
            SelectCiselnikAnoNeDdlValue(this.ddlLimitZavazku, entity.LimitZavazkuAvalisty);
            // With no currency set, 0 is passed as the value to select.
            this.SelectCiselnikDdlValue<Ciselnik_Mena>(this.ddlMena, entity.Mena.HasValue ? entity.Mena.Value : 0);
        }

        public override void GetData(ref SmenkaDetail entity)
        {
            // Resetting first means any field the form leaves unset ends up null instead of
            // keeping the value the entity arrived with; for example, an empty currency selection
            // leaves Mena null.
            ClearEntity(ref entity);
            // Limit zavazku
            if (!String.IsNullOrEmpty(this.ddlLimitZavazku.SelectedValue) && 
                this.ddlLimitZavazku.SelectedValue != KZ_Validators.NORMAL_DDL_NOT_SELECTED.ToString())
                entity.LimitZavazkuAvalisty = Ciselnik_AnoNe.GetById(this.ddlLimitZavazku.SelectedValue);

            // Castka
            entity.CastkaLimitu = this.GetNullableDecimalValue(this.txtCastka.Text);

            // Mena
            if (!String.IsNullOrEmpty(this.ddlMena.SelectedValue))
                entity.Mena = Convert.ToInt32(this.ddlMena.SelectedValue);

            // The id comes from Bind or from a popup selection; non-numeric text would make
            // Convert.ToInt64 throw a FormatException.
            if (!string.IsNullOrEmpty(this.txtIdAvalista.Text))
                entity.AvalistaId = Convert.ToInt64(txtIdAvalista.Text);
        }

        private static void ClearEntity(ref SmenkaDetail entity)
        {
            entity.LimitZavazkuAvalisty = null;
            entity.CastkaLimitu = null;
            entity.Mena = null;
            entity.AvalistaId = null;
        }
        
        #endregion

        #region Master page data methods
        /// <summary>
        /// Both lists come from ZajisteniBll in the current CodeLanguage, with Id as each item's
        /// value and DisplayField as its text. The Id is what GetData parses back through
        /// Ciselnik_AnoNe.GetById and Convert.ToInt32.
        /// </summary>
        public override void BindCiselniky()
        {
            this.ddlLimitZavazku.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_AnoNe>(Db.GetConnectionDB(), string.Empty, base.CodeLanguage);
            this.ddlLimitZavazku.DataValueField = "Id";
            this.ddlLimitZavazku.DataTextField = "DisplayField";
            this.ddlLimitZavazku.DataBind();

            this.ddlMena.DataSource = ZajisteniBll.GetCiselnikList<Ciselnik_Mena>(Db.GetConnectionDB(), string.Empty, base.CodeLanguage);
            this.ddlMena.DataValueField = "Id";
            this.ddlMena.DataTextField = "DisplayField";
            this.ddlMena.DataBind();
        }

        /// <summary>
        /// Empties the partner fields and rebinds the code lists, which rebuilds the dropdown
        /// items.
        /// </summary>
        public void ClearControl()
        {
            txtIdAvalista.Text = "";
            txtAvalistaNazevPrijmeni.Text = "";
            txtAvalistaIcRc.Text = "";
            BindCiselniky();
        }

        #endregion



    }
}
