/*
 * Shows the Review list of a Zajisteni card in a grid. Bind loads the records by the card's
 * KodZajisteni in CodeLanguage, shows a warning label when the count exceeds MaxListLength, and
 * gives the scroll panel a fixed height for longer lists.
 */
using cz.belletix.isor.Frame;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Web.Controls;
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;


namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Reviews : KZ_AppUserControl<Zajisteni>
    {
        // Limity pro zobrazení
        readonly int PanelHeight = 1000;
        /// <summary>
        /// With more than PanelItemsCount rows, pnlScroll is fixed at PanelHeight pixels. For
        /// example, 21 records get a 1000-pixel scrolling area, while 20 keep the default height.
        /// </summary>
        readonly int PanelItemsCount = 20;

        #region controls
        protected Label lblTooManyItems;
        protected Panel pnlScroll;
        protected GridView gvReviewList;
        #endregion

        #region implemented subsystem
        public override string Subsystem
        {
            get { return base.Subsystem; }
        }
        #endregion

        #region page
        protected void Page_Load(Object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                BindCiselniky();
            }
        }
        #endregion

        #region implementation of abstract methods
        public override void Bind(Zajisteni entity)
        {
            // The result is copied into a List so that its Count can be read for both limits
            // below.
            List<Review> listRevizi = new List<Review>(ReviewBll.GetReviewByKodZajisteni(Db.GetConnectionDB(), entity.KodZajisteni, CodeLanguage));

            // The two checks are independent. The warning uses MaxListLength from the base class
            // and the panel height uses the local PanelItemsCount. The full list is bound either
            // way.
            if (listRevizi.Count > MaxListLength)
            {
                lblTooManyItems.Visible = true;
            }
            if (listRevizi.Count > PanelItemsCount)
            {
                pnlScroll.Height = PanelHeight;
            }

            gvReviewList.DataSource = listRevizi;
            gvReviewList.DataBind();
        }

        protected override cz.belletix.isor.Utils.AppUrlParameters GetCurrentReturnUrl()
        {
            return base.GetCurrentReturnUrl();
        }

        public override void GetData(ref Zajisteni entity)
        {
            throw new NotImplementedException();
        }

        public override bool Validate()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Načtení a nabindování ciselníků
        /// </summary>
        public override void BindCiselniky()
        {
        }
        #endregion
    }
}
