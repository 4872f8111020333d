/*
 * Displays a read-only list of NemovitostDetail rows in a grid. GetData leaves the list untouched.
 * Bind shows a warning above the base MaxListLength and caps the scroll panel height for lists
 * longer than 20 rows.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
{
    public class KZ_Prehled_Nemovitosti : KZ_AppUserControl<List<NemovitostDetail>>
    {
        public override void GetData(ref List<NemovitostDetail> entity)
        {
        }

        /// <summary>
        /// The panel height is in pixels and is used only when the row count passes
        /// PanelItemsCount.
        /// </summary>
        readonly private int PanelHeight = 1000;
        readonly private int PanelItemsCount = 20;

        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvNemovitosti;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                BindCiselniky();
            }

        }

        public override void Bind(List<NemovitostDetail> entity)
        {
            // The warning label does not truncate the data; every row is still bound. Count
            // requires a non-null list.
            if (entity.Count > MaxListLength)
            {
                lblTooManyItems.Visible = true;
            }
            // For example, 25 rows set the panel to 1000 pixels, and exactly 20 rows leave its
            // height unchanged.
            if (entity.Count > PanelItemsCount)
            {
                pnlScroll.Height = Unit.Pixel(PanelHeight);
            }
            gvNemovitosti.DataSource = entity;
            gvNemovitosti.DataBind();
        }

        public override void BindCiselniky()
        {
        }
    }
}
