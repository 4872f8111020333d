/*
 * Shows a grid of providers, shows a warning label when the list is longer than MaxListLength, and
 * gives the grid a fixed-height scroll panel once it has more than 20 rows.
 */
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Web.Core;

using cz.belletix.isor.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Prehled_Poskytovatel : KZ_AppUserControl<List<Poskytovatel>>
    {
        // Konstanty
        private readonly int PanelHeight = 1000;
        /// <summary>
        /// Above PanelItemsCount rows the scroll panel gets a height of PanelHeight pixels; with 20
        /// or fewer rows it keeps the height set in the markup.
        /// </summary>
        private readonly int PanelItemsCount = 20;

        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvPoskytovatele;

        /// <summary>
        /// inicializace stránky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Naplnění ciselníků
                BindCiselniky();
            }
        }

        /// <summary>
        /// entity must not be null, since its Count is read first; for example, 25 providers set
        /// the scroll height to 1000, and whether the warning shows depends on MaxListLength from
        /// the base class.
        /// </summary>
        public override void Bind(List<Poskytovatel> entity)
        {
            // Upozornění na příliš dlouhý seznam poskytovatelů
            if (entity.Count > MaxListLength)
                lblTooManyItems.Visible = true;

            // panel se scrollem u seznamu poskytovatelů
            if (entity.Count > PanelItemsCount)
                pnlScroll.Height = PanelHeight;

            // The whole list is bound even when it exceeds MaxListLength, so the label only warns
            // and does not trim the list.
            gvPoskytovatele.DataSource = entity;
            gvPoskytovatele.DataBind();
        }

        public override void GetData(ref List<Poskytovatel> entity)
        {
        }

        public override bool Validate()
        {
            return true;
        }

        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            return null;
        }

        public override void BindCiselniky()
        {

        }
    }
}
