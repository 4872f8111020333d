/*
 * Builds a report of cards flagged as possible duplicates. For each item in the current list it
 * adds a highlighted one-row grid for the item and, below it, a grid of the cards suspected to
 * duplicate it. The controls are created in code and added to the placeholder ph on the first load
 * only; when the list is empty, lblNone is shown instead. Outside a dialog, the current page's
 * parameters are pushed onto the navigation stack so that a later page can return here.
 */
using cz.belletix.isor.Frame;
using cz.belletix.isor.Utils;
using NORSATIX.Isor.KartaZajisteni.Bll;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Web.UI.Controls;
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.KartaZajisteni.Web
{
    public class KZ_Duplicity_Report : IsorAppUserControl
    {
        protected PlaceHolder ph;
        protected Label lblNone;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Only the full-page view records a return address.
                if (this.Request["inDialog"] != "1")
                { // overlay closes the page itself
                    NavigationStack.GetNS().PushUrl(GetCurrentReturnUrl());
                }

                LoadData();
            }
        }

        protected void LoadData()
        {
            // Each listed item triggers its own GetDuplicities query in the loop below, one call
            // per item.
            List<NORSATIX.Isor.KartaZajisteni.Data.ReportDuplicity> list = ReportDuplicityBll.GetActualList(KZ_ZakladniEntita.DbLibWrapperKZ);
            if (list.Count == 0)
            {
                // With an empty list the loop below adds nothing, so this label is the only
                // output.
                lblNone.Visible = true;
            }

            foreach (Data.ReportDuplicity item in list)
            {
                AddKZ(item, ReportDuplicityBll.GetDuplicities(KZ_ZakladniEntita.DbLibWrapperKZ, item.Id));
            }
        }

        public override string Subsystem
        {
            get { return "KartaZajisteni"; }
        }

        /// <summary>
        /// Falls back to empty parameters when mMainFrame is null, so Page_Load still has a value
        /// to push.
        /// </summary>
        protected override AppUrlParameters GetCurrentReturnUrl()
        {
            AppUrlParameters res = new AppUrlParameters();
            if (mMainFrame != null)
                res = mMainFrame.GetParams();
            return res;
        }

        /// <summary>
        /// Order inside ph is separator, parent grid, caption label, duplicate grid; the parent is
        /// wrapped in a one-item list because the grid binds to a collection.
        /// </summary>
        private void AddKZ(Data.ReportDuplicity parent, List<Data.ReportDuplicity> list)
        {
            ph.Controls.Add(new LiteralControl("<hr width=\"95%\" />"));

            GridViewExtended gve = CreateGV(true);
            ph.Controls.Add(gve);
            gve.DataSource = new List<ReportDuplicity>() { parent };
            gve.DataBind();

            Label lbl = new Label();
            lbl.Text = "Potencionálně duplicitní KZ:";
            ph.Controls.Add(lbl);

            GridViewExtended gve2 = CreateGV(false);
            ph.Controls.Add(gve2);
            gve2.DataSource = list;
            gve2.DataBind();
        }

        /// <summary>
        /// Both grids get the same six bound columns, whose DataField names must match
        /// ReportDuplicity properties; master adds a light blue row background to set the parent
        /// row apart from its duplicates.
        /// </summary>
        private GridViewExtended CreateGV(bool master)
        {
            GridViewExtended gv = new GridViewExtended();
            // Columns are defined explicitly, so only the six fields below appear.
            gv.AutoGenerateColumns = false;
            gv.Width = 830;
            gv.CssClass = "gridcontrol";
            gv.HeaderStyle.CssClass = "gridheader";
            gv.RowStyle.CssClass = "griditem";
            gv.AlternatingRowStyle.CssClass = "gridaltitem";
            if (master)
            {
                gv.RowStyle.BackColor = System.Drawing.Color.FromArgb(181, 203, 255);
            }

            BoundField bf = new BoundField();
            bf.DataField = "KodZajisteni";
            bf.HeaderText = "Kód zajištění";
            gv.Columns.Add(bf);

            bf = new BoundField();
            bf.DataField = "NazevZajisteni";
            bf.HeaderText = "Název zajištění";
            gv.Columns.Add(bf);

            bf = new BoundField();
            bf.DataField = "TypZajisteni";
            bf.HeaderText = "Typ zajištění";
            gv.Columns.Add(bf);

            bf = new BoundField();
            bf.DataField = "Katastr";
            bf.HeaderText = "Katastr";
            gv.Columns.Add(bf);

            bf = new BoundField();
            bf.DataField = "CisloParcely";
            bf.HeaderText = "Čísla parcel";
            gv.Columns.Add(bf);

            bf = new BoundField();
            bf.DataField = "CisloEvidencni";
            bf.HeaderText = "Čísla evidenční";
            gv.Columns.Add(bf);

            return gv;
        }
    }
}
