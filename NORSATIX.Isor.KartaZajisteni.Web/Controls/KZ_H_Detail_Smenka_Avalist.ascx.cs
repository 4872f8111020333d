/*
 * Lists the guarantors of a bill of exchange in a grid. Bind maps each entry of the entity's
 * Avaliste collection to a flat SmenkaDetailViewModel of display strings and binds that list to
 * gvAvaliste. The two-argument Bind ignores the old entity, so one instance shows one version, and
 * a parent comparing versions needs one instance per version.
 */
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.KartaZajisteni.Web.Core;
using NORSATIX.Isor.KartaZajisteni.Common;
using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public partial class KZ_H_Detail_Smenka_Avalist : KZ_H_AppUserControl<Smenka>
    {
        public override void Bind(Smenka actualEntity, Smenka oldEntity)
        {
            Bind(actualEntity);
        }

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

        public override void Bind(Smenka entity)
        {
            List<SmenkaDetailViewModel> smenkyToGv = new List<SmenkaDetailViewModel>();


            // Rows follow the order of the Avaliste collection; an empty collection yields an
            // empty grid.
            smenkyToGv.AddRange(entity.Avaliste.Select(sd => { return MapSmenkaDetail(sd); }));

            gvAvaliste.DataSource = smenkyToGv;
            gvAvaliste.DataBind();

        }

        private SmenkaDetailViewModel MapSmenkaDetail(SmenkaDetail smenkaDetail)
        {


            SmenkaDetailViewModel smenkyToGv = new SmenkaDetailViewModel();
            smenkyToGv.AvalistaIcoRc = smenkaDetail.Avalista.IcoRc;
            smenkyToGv.AvalistaNazevPrijmeni = smenkaDetail.Avalista.NazevPrijmeni;
            smenkyToGv.CastkaLimitu = smenkaDetail.CastkaLimitu.ToString();
            // The nullable limit flag becomes Ano for true and Ne for false; null leaves
            // LimitZavazku null.
            if (smenkaDetail.LimitZavazkuAvalisty != null)
            {
                if (smenkaDetail.LimitZavazkuAvalisty == true)
                {
                    smenkyToGv.LimitZavazku = "Ano";
                }
                else
                {
                    smenkyToGv.LimitZavazku = "Ne";
                }

            }
            if (smenkaDetail.Mena != null)
            {
                // Enum.GetName returns the MenaEnum member name for the stored value, or null when
                // the value matches no member.
                smenkyToGv.Mena = Enum.GetName(typeof(MenaEnum), smenkaDetail.Mena);
            }
            
                return smenkyToGv;

        }

        /// <summary>
        /// Holds only strings, so all formatting is done in MapSmenkaDetail before binding.
        /// </summary>
        public class SmenkaDetailViewModel
        {
            public string AvalistaNazevPrijmeni { get; set; }

            public string AvalistaIcoRc { get; set; }

            public string LimitZavazku { get; set; }

            public string CastkaLimitu { get; set; }

            public string Mena { get; set; }
        }
    }
}
