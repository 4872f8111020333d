/*
 * Shows a receivable security in history view, where each HistoryTextBox holds the current value
 * in ActualValue and the previous version's value in HistoryValue. Bind(actual, old) first sets
 * the customer panel's visibility from the actual security type. It then fills the contract dates,
 * the customer name, the customer IcoRc and the contract number. The history side is filled only
 * when an old version is passed, and IsOdberatelNeeded decides for each version whether the
 * customer fields apply.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using System;

using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using System.Web.UI.WebControls;

using NORSATIX.Isor.Web.UI.Controls;
using System.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Pohledavky : KZ_H_AppUserControl<Pohledavka>
    {
        #region Properties
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetScreenMode();
        }

        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }

        #endregion

        #region Procedures and functions
        private void SetScreenMode()
        {
        }

        public override void Bind(Pohledavka actualEntity, Pohledavka oldEntity)
        {
            // This must run before the assignments below, because a change in visibility makes
            // SetOdberatelVisiblity null both customer boxes, which would wipe values already set.
            // TypZajisteniId must have a value or .Value throws.
            SetOdberatelVisiblity((SkupinyZajisteni_Typy)actualEntity.TypZajisteniId.Value);

            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();
            dtDatumUzavrenizarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            // A missing customer partner shows as an empty string instead of failing on the null
            // reference.
            txtOdberatelNazevPrijmeni.ActualValue = (actualEntity.OdberatelPartner == null ? string.Empty : actualEntity.OdberatelPartner.ToString());
            txtOdberatelIcoRc.ActualValue = (actualEntity.OdberatelPartner == null ? string.Empty : actualEntity.OdberatelPartner.IcoRc);
            txtCisloSmlouvy.ActualValue = actualEntity.CisloSmlouvy;

            if (oldEntity != null)
            {
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
                dtDatumUzavrenizarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                txtOdberatelNazevPrijmeni.HistoryValue = (oldEntity.OdberatelPartner == null ? string.Empty : oldEntity.OdberatelPartner.ToString());
                txtOdberatelIcoRc.HistoryValue = (oldEntity.OdberatelPartner == null ? string.Empty : oldEntity.OdberatelPartner.IcoRc);
                txtCisloSmlouvy.HistoryValue = oldEntity.CisloSmlouvy;

                // The old version's own type decides here: if that type needs no customer, its
                // customer history is blanked even when the old record has a partner attached.
                if (!IsOdberatelNeeded((SkupinyZajisteni_Typy)oldEntity.TypZajisteniId.Value))
                {
                    txtOdberatelNazevPrijmeni.HistoryValue = null;
                    txtOdberatelIcoRc.HistoryValue = null;
                }
            }
        }

        public void SetOdberatelVisiblity(SkupinyZajisteni_Typy typZajisteni)
        {
            // The previous visibility is saved so the customer boxes are cleared only on a real
            // change. For example, a visible panel combined with a type outside the six customer
            // types becomes hidden, and all four values are set to null.
            var isPanelVisible = pnlOdberatel.Visible;
            pnlOdberatel.Visible = IsOdberatelNeeded(typZajisteni);

            if (isPanelVisible != pnlOdberatel.Visible)
            {
                txtOdberatelNazevPrijmeni.ActualValue = null;
                txtOdberatelNazevPrijmeni.HistoryValue = null;
                txtOdberatelIcoRc.ActualValue = null;
                txtOdberatelIcoRc.HistoryValue = null;
            }
        }

        private bool IsOdberatelNeeded(SkupinyZajisteni_Typy typZajisteni)
        {
            switch (typZajisteni)
            {
                // Exactly these six types require a customer; every other type falls to default
                // and returns false.
                case SkupinyZajisteni_Typy.RucitelskyPrislibLV_Konkretni:
                case SkupinyZajisteni_Typy.RucitelskyPrislibLV_Likvidacni:
                case SkupinyZajisteni_Typy.RucitelskyPrislibLV_Obecny:
                case SkupinyZajisteni_Typy.RucitelskyPrislibLV_Subsidiarni:
                case SkupinyZajisteni_Typy.RucitelskyPrislibLV_Vseobecny:
                case SkupinyZajisteni_Typy.LV_BolestnéPlatbyZkrácenéOprávnène:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public override void Bind(Pohledavka entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Pohledavka entity)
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
        #endregion
    }
}
