/*
 * Shows a state guarantee of the non-statutory kind read-only, covering the granting country's
 * commitment limit, a state-supported institution and that institution's limit, plus the contract
 * dates. Bind(actual, old) writes each property as text into ActualValue and, when an old entity
 * is given, into HistoryValue. The guarantee has a single Mena, which is shown next to both limit
 * amounts.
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
    public partial class KZ_H_Detail_Zaruka_StatniZarukaOstatni : KZ_H_AppUserControl<StatniZaruka>
    {
        #region Events Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Bind metody

        /// <summary>
        /// The order of assignments only matches the layout. No value here depends on another one
        /// written before it.
        /// </summary>
        public override void Bind(StatniZaruka actualEntity, StatniZaruka oldEntity)
        {
            ddlLimitZavazkuPoskytujiciZeme.ActualValue = actualEntity.LimitZavazkuPoskytujiciZeme.ToString();
            txtLimitPoskytujiciZeme.ActualValue = actualEntity.CastkaLimituPoskytujiciZeme.ToString();
            // The same Mena property fills this box and the institution-limit currency box, so the
            // two always show the same text.
            ddlLimitPoskytujiciZeme_Mena.ActualValue = actualEntity.Mena.ToString();
            // With no state-supported institution, the institution name and ID boxes keep their
            // previous content. The limit fields that follow are still written.
            if (actualEntity.StatemPodporovanaInstituce != null)
            {
                // The institution is shown by NazevPrijmeni and IcoRc, not by its ToString.
                txtInstituceNazev.ActualValue = actualEntity.StatemPodporovanaInstituce.NazevPrijmeni;
                txtInstituceIC.ActualValue = actualEntity.StatemPodporovanaInstituce.IcoRc;
            }
            ddlLimitZavazkuInstituce.ActualValue = actualEntity.LimitZavazkuStatemPodporovaneInstituce.ToString();
            txtCastkaLimituInstituce.ActualValue = actualEntity.CastkaLimituStatemPodporovaneInstituce.ToString();
            ddlCastkaLimituInstituce_Mena.ActualValue = actualEntity.Mena.ToString();
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();

            // Compares the reference to null directly, bypassing any == overload. History values
            // are written only when an earlier version exists.
            if (!object.ReferenceEquals(oldEntity, null))
            {
                ddlLimitZavazkuPoskytujiciZeme.HistoryValue = oldEntity.LimitZavazkuPoskytujiciZeme.ToString();
                txtLimitPoskytujiciZeme.HistoryValue = oldEntity.CastkaLimituPoskytujiciZeme.ToString();
                ddlLimitPoskytujiciZeme_Mena.HistoryValue = oldEntity.Mena.ToString();
                // The null check is repeated on the old entity, because each version can
                // independently have or lack an institution.
                if (oldEntity.StatemPodporovanaInstituce != null)
                {
                    txtInstituceNazev.HistoryValue = oldEntity.StatemPodporovanaInstituce.NazevPrijmeni;
                    txtInstituceIC.HistoryValue = oldEntity.StatemPodporovanaInstituce.IcoRc;
                }
                ddlLimitZavazkuInstituce.HistoryValue = oldEntity.LimitZavazkuStatemPodporovaneInstituce.ToString();
                txtCastkaLimituInstituce.HistoryValue = oldEntity.CastkaLimituStatemPodporovaneInstituce.ToString();
                ddlCastkaLimituInstituce_Mena.HistoryValue = oldEntity.Mena.ToString();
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
