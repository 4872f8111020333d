/*
 * Shows a read-only view of a Zajisteni entity's basic figures. Bind turns each amount, the KodLA
 * text and the MidasTS description into text in the boxes. Page_Load calls BindCiselniky only on
 * the first request, and BindCiselniky binds nothing here. The NcvCZK, NcvEUR, RvCZK and RvEUR
 * boxes are filled only when the entity is not Workout or the current user belongs to the
 * RCB_WORKOUT_SUPPORT group; otherwise they keep whatever text they already held.
 */
using System;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.Web.UI;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    // Control pro detail základních informací
    public class KZ_Detail_ZakladniInformace_Midas_ViewMod : KZ_AppUserControl<Zajisteni>
    {
        protected System.Web.UI.WebControls.Label lblMidas;
        protected System.Web.UI.WebControls.Label lblKodLA;
        protected System.Web.UI.WebControls.Label lblCisloZajisteni;
        protected System.Web.UI.WebControls.Label lblDiskont;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtMidas;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtKodLA;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtCisloZajisteni;
        protected NORSATIX.Isor.Web.UI.Controls.TextBox txtDiskont;
        protected System.Web.UI.WebControls.Label lblNCV_CZK;
        protected System.Web.UI.WebControls.Label lblNCV_EUR;
        protected System.Web.UI.WebControls.Label lblRV_CZK;
        protected System.Web.UI.WebControls.Label lblRV_EUR;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtNCV_CZK;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtNCV_EUR;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtRV_CZK;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtRV_EUR;
        protected System.Web.UI.WebControls.Label lblHRL_CZK;
        protected System.Web.UI.WebControls.Label lblHRL_EUR;
        protected System.Web.UI.WebControls.Label lblARV_CZK;
        protected System.Web.UI.WebControls.Label lblARV_EUR;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtHRL_CZK;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtHRL_EUR;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtARV_CZK;
        protected NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox txtARV_EUR;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.BindCiselniky();
            }

        }

        #region KZ_AppUserControl<Zajisteni> Members

        /// <summary>
        /// Values are turned into text with their own ToString under the current culture, so the
        /// shown separators depend on that culture. Bind only sets text and never reads it back.
        /// </summary>
        public override void Bind(Zajisteni entity)
        {
            txtARV_CZK.Text = entity.ArvCZK.ToString();
            txtARV_EUR.Text = entity.ArvEUR.ToString();
            // CisloZajisteni is nullable. A null value gives an empty box instead of reading
            // Value, which would throw.
            if (entity.CisloZajisteni != null)
            {
                txtCisloZajisteni.Text = entity.CisloZajisteni.Value.ToString();
            }
            else
            {
                txtCisloZajisteni.Text = "";
            }
            txtDiskont.Text = entity.Diskont.ToString();
            txtHRL_CZK.Text = entity.HrlCZK.ToString();
            txtHRL_EUR.Text = entity.HrlEUR.ToString();
            txtKodLA.Text = entity.KodLA;
            // When MidasTS is null the Midas box is not touched, so it keeps any earlier text
            // instead of being cleared.
            if (!object.ReferenceEquals(entity.MidasTS, null))
                txtMidas.Text = entity.MidasTS.Popis;

            // The || short-circuits, so the group lookup and its Db.GetConnection call run only
            // for Workout entities. For a non-Workout entity the four values are always shown.
            if (!entity.Workout || RM.UserDb.IsUserInGroup(UserIdentity.Current, Db.GetConnection(), "RCB_WORKOUT_SUPPORT"))
            {
                txtNCV_CZK.Text = entity.NcvCZK.ToString();
                txtNCV_EUR.Text = entity.NcvEUR.ToString();
                txtRV_CZK.Text = entity.RvCZK.ToString();
                txtRV_EUR.Text = entity.RvEUR.ToString();
            }
        }


        public override void GetData(ref Zajisteni entity)
        {
            throw new NotImplementedException();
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
