/*
 * Shows in a grid the Basel2 records linked to a Zajisteni entity. Bind loads them by the entity's
 * KodZajisteni, shows a warning label when there are too many and enlarges the scroll panel for
 * long lists. At Init, the grid's first column becomes links to a folder detail view.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Data;
using cz.belletix.isor;
using Frame = cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using NORSATIX.Isor.KartaZajisteni.Bll;

using NORSATIX.Isor.Common.Data;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public partial class KZ_Basel2 : KZ_AppUserControl<Zajisteni>
    {
        /// <summary>
        /// Fixed height given to pnlScroll, and the record count above which it is applied; see
        /// Bind.
        /// </summary>
        private readonly int PanelHeight = 1000;
        private readonly int PanelItemsCount = 20;

        public override string Subsystem
        {
            get { return base.Subsystem; }
        }

        #region METODY

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCiselniky();
            }
        }

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            return base.GetCurrentReturnUrl();
        }

        public override void Bind(Zajisteni entity)
        {
            var list = new List<Basel2>(Basel2Bll.GetBasel2ByKodZajisteni(Frame.Db.GetConnectionDB(), entity.KodZajisteni));

            // MaxListLength comes from the base class; the label only warns, and the whole list is
            // still bound.
            if (list.Count > MaxListLength)
            {
                lblTooManyItems.Visible = true;
            }
            // For example, 25 records exceed 20, so the panel gets a height of 1000; with 20 or
            // fewer records its height is left unchanged.
            if (list.Count > PanelItemsCount)
            {
                pnlScroll.Height = PanelHeight;
            }

            gvBasel2List.DataSource = list;
            gvBasel2List.DataBind();
        }

        public override void GetData(ref Zajisteni entity)
        {
            throw new NotImplementedException();
        }

        #region Operace pro validace

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Slouzi k naplneni ciselniku bez nutnosti znat celkovy objem zazamu
        /// </summary>
        public override void BindCiselniky()
        {
        }

        #endregion

        /// <summary>
        /// Runs before data binding, so every row's link uses this format, with the row's value in
        /// place of {0}. The first column must be a HyperLinkField, or the cast throws.
        /// </summary>
        protected void gvBasel2List_Init(object sender, EventArgs e)
        {
            HyperLinkField nazev = (HyperLinkField)gvBasel2List.Columns[0];
            nazev.DataNavigateUrlFormatString = Frame.MainFrame.PgUrl + "?IdTab=RCB&PgUrl=Ess/FolderDetailView.ascx&IdFolder={0}";
        }
    }
}
