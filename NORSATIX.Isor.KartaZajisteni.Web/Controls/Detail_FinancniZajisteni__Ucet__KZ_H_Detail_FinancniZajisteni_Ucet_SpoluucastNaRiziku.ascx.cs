/*
 * Shows an account-based collateral record with risk co-participation read-only, pairing current
 * values with values from an earlier version. Bind(actual, old) writes the bank type, issuing
 * bank, co-participation, contract dates and contract number as text. Which entity property
 * supplies the bank name depends on the bank type id of that same entity.
 */
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku : KZ_H_AppUserControl<FinancniZajisteniUcet>
    {
        #region Events Handlers

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }

        #endregion

        #region Bind metody

        /// <summary>
        /// The bank type id is shown as its raw number, and the same id then chooses which bank
        /// property fills ddlBanka.
        /// </summary>
        public override void Bind(FinancniZajisteniUcet actualEntity, FinancniZajisteniUcet oldEntity)
        {
            ddlTypBanky.ActualValue = actualEntity.TypBankyId.ToString();
            // An id of 205 takes the bank from VydavajiciBankaPartner, and any other id, for
            // example 0, takes it from VydavajiciBanka.
            switch (actualEntity.TypBankyId)
            {
                case 205: //Pujcka vlastni banky                    
                    ddlBanka.ActualValue = actualEntity.VydavajiciBankaPartner.ToString();
                    break;
                default:
                    ddlBanka.ActualValue = actualEntity.VydavajiciBanka.ToString();
                    break;
            }

            txtSpoluucast.ActualValue = actualEntity.Spoluucast.ToString();
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();
            txtCisloSmlouvy.ActualValue = actualEntity.CisloSmlouvy.ToString();

            // The history side repeats the current-side logic on oldEntity, but only when one is
            // given.
            if (!object.ReferenceEquals(oldEntity, null))
            {
                ddlTypBanky.HistoryValue = oldEntity.TypBankyId.ToString();
                // The switch runs on the old entity's own bank type. If the type changed between
                // versions, the current and history bank names can come from different properties.
                switch (oldEntity.TypBankyId)
                {
                    case 205: //Pujcka vlastni banky                    
                        ddlBanka.HistoryValue = oldEntity.VydavajiciBankaPartner.ToString();
                        break;
                    default:
                        ddlBanka.HistoryValue = oldEntity.VydavajiciBanka.ToString();
                        break;
                }

                txtSpoluucast.HistoryValue = oldEntity.Spoluucast.ToString();
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
                txtCisloSmlouvy.HistoryValue = oldEntity.CisloSmlouvy.ToString();
            }
        }

        public override void Bind(FinancniZajisteniUcet entity)
        {
            throw new NotImplementedException();
        }
        #endregion

        public override void GetData(ref FinancniZajisteniUcet entity)
        {
            throw new NotImplementedException();
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        public override string Subsystem
        {
            get { throw new NotImplementedException(); }
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            throw new NotImplementedException();
        }
    }
}
