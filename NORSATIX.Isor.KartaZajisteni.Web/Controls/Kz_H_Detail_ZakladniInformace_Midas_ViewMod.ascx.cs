/*
 * Shows the Midas, KodLA, number, discount and eight CZK/EUR amount fields of a collateral record
 * in HistoryTextBox controls. Bind puts each current value into ActualValue, and when an older
 * record is given it puts that record's values into HistoryValue of the same box.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;


using NORSATIX.Isor.KartaZajisteni.Web.Core;

using NORSATIX.Isor.Web.UI.Controls;
using System.Drawing.Imaging;

using System.Web;

using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_H_Detail_ZakladniInformace_Midas_ViewMod : KZ_H_AppUserControl<Zajisteni>
    {
        #region Formularove prvky (designer)

        protected Label lblMidas;
        protected Label lblKodLA;
        protected Label lblCisloZajisteni;
        protected Label lblDiskont;

        protected HistoryTextBox txtMidas;
        protected HistoryTextBox txtKodLA;
        protected HistoryTextBox txtCisloZajisteni;
        protected HistoryTextBox txtDiskont;

        protected Label lblNCV_CZK;
        protected Label lblNCV_EUR;
        protected Label lblRV_CZK;
        protected Label lblRV_EUR;

        protected HistoryTextBox txtNCV_CZK;
        protected HistoryTextBox txtNCV_EUR;
        protected HistoryTextBox txtRV_CZK;
        protected HistoryTextBox txtRV_EUR;

        protected Label lblHRL_CZK;
        protected Label lblHRL_EUR;
        protected Label lblARV_CZK;
        protected Label lblARV_EUR;
       
        protected HistoryTextBox txtHRL_CZK;
        protected HistoryTextBox txtHRL_EUR;
        protected HistoryTextBox txtARV_CZK;
        protected HistoryTextBox txtARV_EUR;


        #endregion

        #region Pozadavky tridy Page

        #endregion

        #region Udalosti formulare

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Metody, eventhandlery

        public override void Bind(Zajisteni actualEntity, Zajisteni oldEntity)
        {
            // MidasTS is checked before ToString, so a missing value leaves txtMidas.ActualValue
            // as it was; the other values are converted without a check.
            if (!ReferenceEquals(actualEntity.MidasTS, null))
            {
                txtMidas.ActualValue = actualEntity.MidasTS.ToString();
            }
            txtKodLA.ActualValue = actualEntity.KodLA;
            txtCisloZajisteni.ActualValue = actualEntity.CisloZajisteni.ToString();
            txtDiskont.ActualValue = actualEntity.Diskont.ToString();

            txtNCV_CZK.ActualValue = actualEntity.NcvCZK.ToString();
            txtNCV_EUR.ActualValue = actualEntity.NcvEUR.ToString();
            txtRV_CZK.ActualValue = actualEntity.RvCZK.ToString();
            txtRV_EUR.ActualValue = actualEntity.RvEUR.ToString();

            txtHRL_CZK.ActualValue = actualEntity.HrlCZK.ToString();
            txtHRL_EUR.ActualValue = actualEntity.HrlEUR.ToString();
            txtARV_CZK.ActualValue = actualEntity.ArvCZK.ToString();
            txtARV_EUR.ActualValue = actualEntity.ArvEUR.ToString();


            // prebindovani u pripadu historie
            if (!ReferenceEquals(oldEntity, null))
            {
                // The same rule applies here: a null older MidasTS leaves txtMidas.HistoryValue
                // untouched.
                if (!ReferenceEquals(oldEntity.MidasTS, null))
                {
                    txtMidas.HistoryValue = oldEntity.MidasTS.ToString();
                }
                txtKodLA.HistoryValue = oldEntity.KodLA;
                txtCisloZajisteni.HistoryValue = oldEntity.CisloZajisteni.ToString();
                txtDiskont.HistoryValue = oldEntity.Diskont.ToString();

                txtNCV_CZK.HistoryValue = oldEntity.NcvCZK.ToString();
                txtNCV_EUR.HistoryValue = oldEntity.NcvEUR.ToString();
                txtRV_CZK.HistoryValue = oldEntity.RvCZK.ToString();
                txtRV_EUR.HistoryValue = oldEntity.RvEUR.ToString();


                txtHRL_CZK.HistoryValue = oldEntity.HrlCZK.ToString();
                txtHRL_EUR.HistoryValue = oldEntity.HrlEUR.ToString();
                txtARV_CZK.HistoryValue = oldEntity.ArvCZK.ToString();
                txtARV_EUR.HistoryValue = oldEntity.ArvEUR.ToString();
            }

        }

        #endregion
    }
}
