/*
 * A read-only grid listing debtor limits (LimitDluznik). Bind warns when the list is longer than
 * the inherited MaxListLength and fixes the scroll panel's height once there are more than 20
 * rows. There are no selection lists to load, and the other overrides are not used for editing.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Controls
    {
    public class KZ_Prehled_Dluznici : KZ_AppUserControl<List<LimitDluznik>>
        {
        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvDluznici;

        /// <summary>
        /// Výška panelu nastavená při překročení počtu položek PanelItemsCount, panel pak zobrazí scroll pro zobrazení celé tabulky 
        /// </summary>
        private readonly int PanelHeight = 1000;

        /// <summary>
        /// maximální počet položek v tabulce, které se mají na obrazovce zobrazovat
        /// </summary>
        private readonly int PanelItemsCount = 20;

        #region EVENTS
        /// <summary>
        /// Load page
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
            {
            if (!IsPostBack)
                {
                BindCiselniky();
                }
            }

        public override void Bind(List<LimitDluznik> entity)
            {
            // The warning label is only ever switched on here, so it stays visible on later binds
            // once it has been shown.
            if (entity.Count > MaxListLength)
                {
                lblTooManyItems.Visible = true;
                }

            // With 25 rows, 25 > 20, so the panel height becomes 1000 and the grid scrolls inside
            // it; with 20 rows the height is left unchanged.
            if (entity.Count > PanelItemsCount)
                {
                pnlScroll.Height = PanelHeight;
                }

            gvDluznici.DataSource = entity;
            gvDluznici.DataBind();
            }

        #endregion

        #region OVERRIDE
        public override void GetData(ref List<LimitDluznik> entity)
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
        public override void BindCiselniky()
            {
            }
        #endregion
        }
    }
