/*
 * Shows a statutory state guarantee read-only: the granting country's commitment limit, the limit
 * amount, its currency and the contract dates. Bind(actual, old) writes these properties of the
 * current entity as text into ActualValue and, when an old entity is given, the same properties
 * into HistoryValue.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Web.UI.Controls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Zaruka_StatniZarukaZeZakona : KZ_H_AppUserControl<StatniZaruka>
    {
        #region Events Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Bind metody

        /// <summary>
        /// Every field is written unconditionally. Unlike the other guarantee detail, this one has
        /// no institution section and no nested object to test for null.
        /// </summary>
        public override void Bind(StatniZaruka actualEntity, StatniZaruka oldEntity)
        {
            ddlLimitZavazkuPoskytujiciZeme.ActualValue = actualEntity.LimitZavazkuPoskytujiciZeme.ToString();
            txtCastkaLimituPoskytujiciZeme.ActualValue = actualEntity.CastkaLimituPoskytujiciZeme.ToString();
            ddlMena.ActualValue = actualEntity.Mena.ToString();
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

            // History values are written only for a non-null old entity, field for field in the
            // same order as the current values.
            if (!object.ReferenceEquals(oldEntity, null))
            {
                ddlLimitZavazkuPoskytujiciZeme.HistoryValue = oldEntity.LimitZavazkuPoskytujiciZeme.ToString();
                txtCastkaLimituPoskytujiciZeme.HistoryValue = oldEntity.CastkaLimituPoskytujiciZeme.ToString();
                ddlMena.HistoryValue = oldEntity.Mena.ToString();
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
            }
        }

        public override void Bind(StatniZaruka entity)
        {
            throw new NotImplementedException();
        }
        #endregion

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

        public override void GetData(ref StatniZaruka entity)
        {
            throw new NotImplementedException();
        }        
    }
}
