/*
 * Shows an insurance security record beside its previous version in HistoryTextBox controls. Bind
 * writes nine fields of the current entity into the actual values and, when an old entity is
 * given, the same nine fields into the history values.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Pojisteni : KZ_H_AppUserControl<Pojisteni>
    {


        protected void Page_Load(object sender, EventArgs e)
        {
            // SetScreenMode is empty, so loading changes nothing on first requests or on
            // postbacks.
            SetScreenMode();
        }

        private void SetScreenMode()
        {
        }

        /// <summary>
        /// Uživatel provedl akci v popup okně pro výběr partnera (uzavřel ho, nebo vybral partnera)
        /// </summary>
        protected void VyberPartnera_Done(object sender, VybratPartneryEventArgs e)
        {
        }

        /// <summary>
        /// Naplní control hodnotami akt. a předchozích hodnot
        /// </summary>
        /// <param name="actualEntity">aktuální hodnota</param>
        /// <param name="oldEntity">předchozí hodnota</param>
        public override void Bind(Pojisteni actualEntity, Pojisteni oldEntity)
        {
            // No property here has a null check; the policy number is assigned directly, while the
            // other values pass through ToString.
            txtCastkaPojisteni.ActualValue = actualEntity.CastkaPojisteni.ToString();
            txtCisloPojistneSmlouvy.ActualValue = actualEntity.CisloPojistneSmlouvy;
            txtPojisteny.ActualValue = actualEntity.Pojisteny.ToString();
            txtPopisObjektuPojisteni.ActualValue = actualEntity.PopisObjektuPojisteni.ToString();
            txtTypPojisteni.ActualValue = actualEntity.TypPojisteni.ToString();
            txtNazevPojistovny.ActualValue = actualEntity.Pojistovna.ToString();
            ddlMenaPojisteni.ActualValue = actualEntity.MenaPojisteni.ToString();
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();


            // Without an old entity the history values are left unset.
            if (!ReferenceEquals(oldEntity, null))
            {
                // History values use the same properties in the same order as the actual ones, so
                // a field added above needs a matching line here.
                txtCastkaPojisteni.HistoryValue = oldEntity.CastkaPojisteni.ToString();
                txtCisloPojistneSmlouvy.HistoryValue = oldEntity.CisloPojistneSmlouvy;
                txtPojisteny.HistoryValue = oldEntity.Pojisteny.ToString();
                txtPopisObjektuPojisteni.HistoryValue = oldEntity.PopisObjektuPojisteni.ToString();
                txtTypPojisteni.HistoryValue = oldEntity.TypPojisteni.ToString();
                txtNazevPojistovny.HistoryValue = oldEntity.Pojistovna.ToString();
                ddlMenaPojisteni.HistoryValue = oldEntity.MenaPojisteni.ToString();
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
            }
        }
    }
}
