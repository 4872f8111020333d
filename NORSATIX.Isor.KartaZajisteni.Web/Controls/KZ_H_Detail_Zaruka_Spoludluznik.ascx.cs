/*
 * Shows a co-debtor security record beside its previous version. The fields are the co-debtor
 * partner's name and IcoRc plus the contract start and end dates. Bind fills actual values from
 * the current entity and, when an old entity is present, history values from it.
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
    public partial class KZ_H_Detail_Zaruka_Spoludluznik : KZ_H_AppUserControl<Spoludluznik>
    {
        /// <summary>
        /// Nothing happens on load; all content comes from Bind.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Naplní control hodnotami akt. a předchozích hodnot
        /// </summary>
        /// <param name="actualEntity">aktuální hodnota</param>
        /// <param name="oldEntity">předchozí hodnota</param>
        public override void Bind(Spoludluznik actualEntity, Spoludluznik oldEntity)
        {
            // A missing partner leaves the name and IcoRc boxes unset, while the dates are still
            // bound.
            if (actualEntity.SpoludluznikPartner != null)
            {
                txtSpoludluznikNazev.ActualValue = actualEntity.SpoludluznikPartner.ToString();
                txtSpoludluznikIC.ActualValue = actualEntity.SpoludluznikPartner.IcoRc;
            }
            dtDatumUzavreniZarucniSmlouvy.ActualValue = actualEntity.DatumUzavreni.ToString();
            dtDatumUkonceniZarucniSmlouvy.ActualValue = actualEntity.DatumUkonceni.ToString();
            // The old entity gets the same partner null check, and its dates are bound even when
            // its partner is missing.
            if (!ReferenceEquals(oldEntity, null))
            {
                if (oldEntity.SpoludluznikPartner != null)
                {
                    txtSpoludluznikNazev.HistoryValue = oldEntity.SpoludluznikPartner.ToString();
                    txtSpoludluznikIC.HistoryValue = oldEntity.SpoludluznikPartner.IcoRc;
                }
                dtDatumUzavreniZarucniSmlouvy.HistoryValue = oldEntity.DatumUzavreni.ToString();
                dtDatumUkonceniZarucniSmlouvy.HistoryValue = oldEntity.DatumUkonceni.ToString();
            }
        }
    }
}
