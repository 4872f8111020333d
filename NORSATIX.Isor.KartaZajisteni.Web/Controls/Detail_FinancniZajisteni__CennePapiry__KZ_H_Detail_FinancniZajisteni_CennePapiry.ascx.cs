/*
 * Shows a pledged-securities collateral record read-only, placing each current value next to the
 * value from an earlier version in history text boxes. Bind(actual, old) writes each entity
 * property as text into ActualValue and then derives the total nominal value from two of those
 * text boxes. When an old entity is given, it repeats the same steps into HistoryValue. The total
 * is read back from the boxes rather than from the entity, so the recalculation has to run after
 * the share count and the unit nominal value have been written.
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

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_FinancniZajisteni_CennePapiry : KZ_H_AppUserControl<FinancniZajisteniCennePapiry>
    {
        #region Events Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            SetScreenMode();
        }

        private void SetScreenMode()
        {
        }

        /// <summary>
        /// Computes the current total nominal value by parsing the share count and the per-share
        /// nominal value back out of their ActualValue texts and multiplying them. For example,
        /// "10" and "1000.50" give 10 * 1000.50 = 10005.00, which is shown as "10005.00".
        /// </summary>
        private void PrepocetCelkovaHodnotaActual()
        {
            decimal celkovaNominalniHodnotaZastavPodilu = new decimal();
            decimal nominalniHodnotaJedneAkcie = new decimal();
            int count = 0;

            // Both TryParse calls use the current culture, the same culture that ToString used
            // when Bind wrote these texts. If either text does not parse, its value stays zero and
            // the total shows "0".
            int.TryParse(txtPocetZastavenychAkcii.ActualValue, out count);
            decimal.TryParse(txtNominalniHodnotaJedneAkcie.ActualValue, out nominalniHodnotaJedneAkcie);

            // The int count is widened to decimal, so the result keeps the scale of the nominal
            // value, as in 10 * 1000.50 = 10005.00.
            celkovaNominalniHodnotaZastavPodilu = (count * nominalniHodnotaJedneAkcie);

            txtCelkovaNominalniHodnotaZastavenychPodilu.ActualValue = celkovaNominalniHodnotaZastavPodilu.ToString();
        }

        /// <summary>
        /// Does the same as the current-value recalculation but reads and writes HistoryValue. It
        /// must run only after Bind has filled the history share count and nominal value from the
        /// old entity.
        /// </summary>
        private void PrepocetCelkovaHodnotaHistory()
        {
            decimal celkovaNominalniHodnotaZastavPodilu = new decimal();
            decimal nominalniHodnotaJedneAkcie = new decimal();
            int count = 0;

            int.TryParse(txtPocetZastavenychAkcii.HistoryValue, out count);
            decimal.TryParse(txtNominalniHodnotaJedneAkcie.HistoryValue, out nominalniHodnotaJedneAkcie);

            celkovaNominalniHodnotaZastavPodilu = (count * nominalniHodnotaJedneAkcie);

            txtCelkovaNominalniHodnotaZastavenychPodilu.HistoryValue = celkovaNominalniHodnotaZastavPodilu.ToString();
        }

        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }
        #endregion

        #region Bind metody

        /// <summary>
        /// Fills the current side from actualEntity and, when oldEntity is not null, the history
        /// side from oldEntity. The steps are the same on both sides, and both call their own total
        /// recalculation.
        /// </summary>
        public override void Bind(FinancniZajisteniCennePapiry actualEntity, FinancniZajisteniCennePapiry oldEntity)
        {
            // When Emitent is null, the issuer boxes keep whatever they held before. The contract
            // dates are still written afterwards, outside this block.
            if (actualEntity.Emitent != null)
            {
                txtEmitentIC.ActualValue = actualEntity.Emitent.IcoRc;
                txtEmitentNazev.ActualValue = actualEntity.Emitent.ToString();
                dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();
            }
            txtISIN.ActualValue = actualEntity.Isin;
            ddlDruhAkcii.ActualValue = actualEntity.DruhAkcii.ToString();
            ddlPodoba.ActualValue = actualEntity.Podoba.ToString();
            ddlForma.ActualValue = actualEntity.Forma.ToString();
            ddlObchodovatelnost.ActualValue = actualEntity.Obchodovatelnost.ToString();
            txtObchodovatelnostPodrobnosti.ActualValue = actualEntity.ObchodovatelnostPodrobnosti.ToString();
            txtNominalniHodnotaJedneAkcie.ActualValue = actualEntity.NominalniHodnotaJedneAkcie.ToString();
            // A null Mena leaves the currency box unchanged.
            if (actualEntity.Mena != null)
            {
                ddlMena.ActualValue = actualEntity.Mena.ToString();
            }
            txtPocetZastavenychAkcii.ActualValue = actualEntity.PocetZastavenychAkcii.ToString();

            // Must come after the share count and nominal value are written, because it reads
            // those texts back.
            PrepocetCelkovaHodnotaActual();

            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

            // Compares the reference to null directly, bypassing any == overload the entity type
            // might define. Without an old entity, the history side is not touched.
            if (!object.ReferenceEquals(oldEntity, null))
            {
                if (oldEntity.Emitent != null)
                {
                    txtEmitentIC.HistoryValue = oldEntity.Emitent.IcoRc;
                    txtEmitentNazev.HistoryValue = oldEntity.Emitent.ToString();
                    dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                    dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
                }
                txtISIN.HistoryValue = oldEntity.Isin;
                ddlDruhAkcii.HistoryValue = oldEntity.DruhAkcii.ToString();
                ddlPodoba.HistoryValue = oldEntity.Podoba.ToString();
                ddlForma.HistoryValue = oldEntity.Forma.ToString();
                ddlObchodovatelnost.HistoryValue = oldEntity.Obchodovatelnost.ToString();
                txtObchodovatelnostPodrobnosti.HistoryValue = oldEntity.ObchodovatelnostPodrobnosti.ToString();
                txtNominalniHodnotaJedneAkcie.HistoryValue = oldEntity.NominalniHodnotaJedneAkcie.ToString();
                if (oldEntity.Mena != null)
                {
                    ddlMena.HistoryValue = oldEntity.Mena.ToString();
                }
                txtPocetZastavenychAkcii.HistoryValue = oldEntity.PocetZastavenychAkcii.ToString();

                // Reads the history texts that were just set from oldEntity.
                PrepocetCelkovaHodnotaHistory();
                
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString(); 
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
