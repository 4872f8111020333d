/*
 * Shows the share-certificate variant of pledged-securities collateral read-only: issuer, contract
 * dates, currency, nominal value per share and number of pledged shares. Bind(actual, old) copies
 * each property as text into ActualValue and, when an old entity exists, into HistoryValue. Unlike
 * the securities detail, it computes no total, and the contract dates are written whether or not
 * an issuer is present.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList : KZ_H_AppUserControl<FinancniZajisteniCennePapiry>
    {
        #region Events Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            SetScreenMode();
        }

        private void SetScreenMode()
        {
        }
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }

        #endregion

        #region Bind metody

        /// <summary>
        /// Only the issuer's ID and name depend on Emitent being non-null. Every other field is
        /// written unconditionally from the entity on each side.
        /// </summary>
        public override void Bind(FinancniZajisteniCennePapiry actualEntity, FinancniZajisteniCennePapiry oldEntity)
        {
            if (actualEntity.Emitent != null)
            {
                txtEmitentIC.ActualValue = actualEntity.Emitent.IcoRc;
                txtEmitentNazev.ActualValue = actualEntity.Emitent.ToString();
            }
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();
            // Currency goes through GetStringOrEmpty instead of the null check used for the
            // issuer, so it is written on every Bind.
            txtMena.ActualValue = actualEntity.Mena.GetStringOrEmpty();
            txtNominalniHodnotaJedneAkcie.ActualValue = actualEntity.NominalniHodnotaJedneAkcie.ToString();                        
            txtPocetZastavenychAkcii.ActualValue = actualEntity.PocetZastavenychAkcii.ToString();

            // History values are set only when an earlier version exists. They mirror the
            // current-value assignments field for field.
            if (!object.ReferenceEquals(oldEntity, null))
            {
                if (oldEntity.Emitent != null)
                {
                    txtEmitentIC.HistoryValue = oldEntity.Emitent.IcoRc;
                    txtEmitentNazev.HistoryValue = oldEntity.Emitent.ToString();
                }
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
                txtMena.HistoryValue = oldEntity.Mena.GetStringOrEmpty();
                txtNominalniHodnotaJedneAkcie.HistoryValue = oldEntity.NominalniHodnotaJedneAkcie.ToString();                
                txtPocetZastavenychAkcii.HistoryValue = oldEntity.PocetZastavenychAkcii.ToString();
            }

        }

        public override void Bind(FinancniZajisteniCennePapiry entity)
        {
            throw new NotImplementedException();
        }
        #endregion

        public override void GetData(ref FinancniZajisteniCennePapiry entity)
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
