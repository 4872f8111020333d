/*
 * Shows a Nemovitost record next to its earlier state. Bind(actual, old) writes four measures of
 * the current entity into the ActualValue of paired text controls. When an old entity is passed,
 * it writes the same measures into their HistoryValue. It then binds a list control for each side.
 */
using System;

using cz.belletix.isor.Utils;
using cz.belletix.isor.Frame;
using System.Web.UI.WebControls;

using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Nemovitost : KZ_H_AppUserControl<Nemovitost>
    {
        #region Properties
        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetScreenMode();
        }
        #endregion

        #region Procedures and functions
        private void SetScreenMode()
        {
        }
        /// <summary>
        /// actualEntity is dereferenced without a check, so it must not be null. oldEntity may be
        /// null.
        /// </summary>
        public override void Bind(Nemovitost actualEntity, Nemovitost oldEntity)
        {
            KZ_NemovitostList_Actual.Bind(actualEntity);

            // The history block below sets the same four fields in the same order. A new field
            // needs both an ActualValue line and a HistoryValue line to stay paired.
            txtPocetBytovychJednotiek.ActualValue = actualEntity.PocetBytovychJednotek.ToString();
            txtUzitnaPlochCelkem.ActualValue = actualEntity.UzitnaPlochaCelkem.ToString();
            txtVymeraPozemku.ActualValue = actualEntity.VymeraPozemku.ToString();
            txtZastavenaPlochaCelkem.ActualValue = actualEntity.ZastavenaPlochaCelkem.ToString();

            // With no old entity, the HistoryValue properties and the old list are not touched at
            // all, so they keep whatever they held before.
            if (oldEntity != null)
            {
                txtPocetBytovychJednotiek.HistoryValue = oldEntity.PocetBytovychJednotek.ToString();
                txtUzitnaPlochCelkem.HistoryValue = oldEntity.UzitnaPlochaCelkem.ToString();
                txtVymeraPozemku.HistoryValue = oldEntity.VymeraPozemku.ToString();
                txtZastavenaPlochaCelkem.HistoryValue = oldEntity.ZastavenaPlochaCelkem.ToString();

                KZ_NemovitostList_Old.Bind(oldEntity);
            }
        }

        public override void Bind(Nemovitost entity)
        {
            throw new NotImplementedException();
        }

        public override void GetData(ref Nemovitost entity)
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
