/*
 * Shows a bill of exchange record beside its previous version. The number of guarantors goes into
 * one history text box, and the guarantor lists go into two child grid controls, one for the
 * current entity and one for the old one. Bind runs both steps in order, and each step skips the
 * history side when no old entity is given.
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
    public partial class KZ_H_Detail_Smenka : KZ_H_AppUserControl<Smenka>
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, and SetScreenMode has no body.
            SetScreenMode();
        }

        private void SetScreenMode()
        {
        }


        /// <summary>
        /// Naplní control hodnotami akt. a předchozích hodnot
        /// </summary>
        /// <param name="actualEntity">aktuální hodnota</param>
        /// <param name="oldEntity">předchozí hodnota</param>
        public override void Bind(Smenka actualEntity, Smenka oldEntity)
        {
            BindPocetAvalistu(actualEntity, oldEntity);
            BindAvaliste(actualEntity, oldEntity);
            
        }

        private void BindPocetAvalistu(Smenka actualEntity, Smenka oldEntity)
        {
            ddlPocetAvalistu.ActualValue = actualEntity.PocetAvalistu.ToString();
            if (!ReferenceEquals(oldEntity, null))
            {
                ddlPocetAvalistu.HistoryValue = oldEntity.PocetAvalistu.ToString();
            }
        }

        private void BindAvaliste(Smenka actualEntity, Smenka oldEntity)
        {
            actualAvalists.Bind(actualEntity);
            // The history grid is bound only when an old entity exists; otherwise it gets no data.
            if (!ReferenceEquals(oldEntity, null))
            {
                historyAvalists.Bind(oldEntity);
            }
        }
    }
}
