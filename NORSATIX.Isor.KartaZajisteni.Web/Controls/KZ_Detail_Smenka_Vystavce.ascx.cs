/*
 * Shows and edits one partner of a Smenka, picked through a popup search. VyberPartnera_Done
 * writes the chosen partner's text, IC/RC and id into text boxes, and Bind fills the same boxes
 * from the entity. GetData clears VystavceId and then sets it from the id box, so that box is the
 * only value carried back to the entity. There are no code lists, so BindCiselniky has nothing to
 * load.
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
    public class KZ_Detail_Smenka_Vystavce : KZ_AppUserControl<Smenka>
    {
        #region Controls
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Label lblVystavceNazevPrijmeni;
        protected System.Web.UI.WebControls.Label lblVystavceIcRc;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtVystavceNazevPrijmeni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtVstavceIcRc;
        protected System.Web.UI.WebControls.RequiredFieldValidator rfvVystavceNazevPrijmeni;
        protected NORSATIX.Isor.KartaZajisteni.Web.Controls.Obecne.PopupWindow btnVyhledatVystavce;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtIdVystavce;
        #endregion

        #region Page events
        /// <summary>
        /// BindCiselniky runs only on the first request; the validator setup runs on every request.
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
            ValidationHelper.Initialize(this.rfvVystavceNazevPrijmeni, "valGroup", "Výstavce");
        }


        /// <summary>
        /// Only the popup trigger depends on the mode: it is visible in Edit and hidden otherwise.
        /// </summary>
        public void SetScreenMode(KZ_ScreenMode screenMode)
        {
            btnVyhledatVystavce.Visible = screenMode == KZ_ScreenMode.Edit;
        }

        #endregion

        #region Vystavce methods

        /// <summary>
        /// The popup closes and the panel refreshes whatever the result. Only the first partner is
        /// taken, and an empty list or a null first entry changes nothing.
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
            btnVyhledatVystavce.Hide();
            UpdatePanel1.Update();
            if (e.Partneri.Count > 0)
            {
                var partner = e.Partneri[0];
                if (partner == null)
                    return;

                this.txtVystavceNazevPrijmeni.Text = partner.ToString();
                this.txtVstavceIcRc.Text = partner.IcoRc;
                this.txtIdVystavce.Text = partner.Id.ToString();
            }
        }

        /// <summary>
        /// Clears the partner selector nested in the popup so the next search starts empty.
        /// </summary>
        protected void OnCancel_Click(object sender, EventArgs e)
        {
            var ucPartner = (KZ_Partner_Vyber)btnVyhledatVystavce.FindControl("KZ_Partner_Vyber1");
            ucPartner.ClearControl();
        }

        #endregion

        #region IZajisteniControl Members

        public override void Bind(Smenka entity)
        {
            this.txtVystavceNazevPrijmeni.Text = entity.Vystavce.ToString();
            this.txtVstavceIcRc.Text = entity.Vystavce.IcoRc;
            // A null VystavceId gives an empty string.
            this.txtIdVystavce.Text = entity.VystavceId.ToString();
        }

        public override void GetData(ref Smenka entity)
        {
            // Only the issuer is cleared; PocetAvalistu belongs to the co-guarantor part.
            ClearEntity(ref entity);

            // With an empty id box VystavceId stays null from ClearEntity; non-numeric text makes
            // Convert.ToInt64 throw a FormatException.
            if (!string.IsNullOrEmpty(this.txtIdVystavce.Text))
                entity.VystavceId = Convert.ToInt64(txtIdVystavce.Text);
        }

        private static void ClearEntity(ref Smenka entity)
        {
            entity.VystavceId = null;
        }
        
        #endregion

        #region Master page data methods
        public override void BindCiselniky()
        {
         
        }

        #endregion
        
    }
}
