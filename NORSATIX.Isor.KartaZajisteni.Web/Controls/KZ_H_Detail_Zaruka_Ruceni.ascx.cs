/*
 * Shows a surety (Ruceni) with change history. Bind writes the current entity's properties as text
 * into each HistoryTextBox's ActualValue and, when an old entity is given, into HistoryValue, so
 * the boxes hold both versions side by side.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_H_Detail_Zaruka_Ruceni : KZ_H_AppUserControl<Ruceni>
    {
        protected Label lblRucitelNazev;
        protected Label lblRucitelIC;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtRucitelNazev;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtRucitelIC;
        protected Label lblPravo;
        protected Label lblLimitZavazkuRucitele;
        protected Label lblCastkaLimitu;
        protected Label lblMena;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlPravo;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlLimitZavazkuRucitele;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox txtCastkaLimitu;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox ddlMena;
        protected Label lblDatumUzavreniZarucniSmlouvy;
        protected Label lblDatumUkonceniZarucniSmlouvy;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUzavreniZarucniSmlouvy;
        protected NORSATIX.Isor.Web.UI.Controls.HistoryTextBox dtDatumUkonceniZarucniSmlouvy;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public override void Bind(Ruceni actualEntity, Ruceni oldEntity)
        {
            // The guarantor name and IC are filled only when a guarantor is attached. Otherwise
            // both boxes keep their previous text.
            if (actualEntity.Rucitel != null)
            {
                txtRucitelNazev.ActualValue = (actualEntity.Rucitel).ToString();
                // IcoRc is assigned as it is, without ToString, so a null value reaches the box as
                // null.
                txtRucitelIC.ActualValue = actualEntity.Rucitel.IcoRc;
            }
            // The limit amount box is filled from Castka, the surety's amount.
            txtCastkaLimitu.ActualValue = (actualEntity.Castka).ToString();
            dtDatumUzavreniZarucniSmlouvy.ActualValue = (actualEntity.DatumUzavreni).ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = (actualEntity.DatumUkonceni).ToString();
            ddlLimitZavazkuRucitele.ActualValue = (actualEntity.LimitZavazkuRucitele).ToString();
            ddlMena.ActualValue = (actualEntity.Mena).ToString();
            ddlPravo.ActualValue = (actualEntity.Pravo).ToString();

            //Stará hodnota pro historii
            if (oldEntity != null)
            {
                // The old guarantor follows the same null rule as the current one, so a guarantor
                // missing from the old version leaves both history boxes unset.
                if (oldEntity.Rucitel != null)
                {
                    txtRucitelNazev.HistoryValue = (oldEntity.Rucitel).ToString();
                    txtRucitelIC.HistoryValue = oldEntity.Rucitel.IcoRc;
                }
                txtCastkaLimitu.HistoryValue = (oldEntity.Castka).ToString();
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = (oldEntity.DatumUzavreni).ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = (oldEntity.DatumUkonceni).ToString();
                ddlLimitZavazkuRucitele.HistoryValue = (oldEntity.LimitZavazkuRucitele).ToString();
                ddlMena.HistoryValue = (oldEntity.Mena).ToString();
                ddlPravo.HistoryValue = (oldEntity.Pravo).ToString(); ;
            }
        }
    }
}
