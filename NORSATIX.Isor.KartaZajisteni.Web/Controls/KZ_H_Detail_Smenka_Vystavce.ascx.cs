using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Smenka_Vystavce : KZ_H_AppUserControl<Smenka>
    {


        protected void Page_Load(object sender, EventArgs e)
        {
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
        public override void Bind(Smenka actualEntity, Smenka oldEntity)
        {
            // The issuer is read without a null check, so every bill bound here must carry an
            // issuer.
            txtVystavceNazevPrijmeni.ActualValue = actualEntity.Vystavce.ToString();
            txtVystavceIcoRc.ActualValue = actualEntity.Vystavce.IcoRc;
            
            // No earlier version leaves the history fields empty.
            if (!ReferenceEquals(oldEntity, null))
            {
                txtVystavceNazevPrijmeni.HistoryValue = oldEntity.Vystavce.ToString();
                txtVystavceIcoRc.HistoryValue = oldEntity.Vystavce.IcoRc;
            }
        }
    }
}
