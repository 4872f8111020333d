/*
 * Fills a fixed table of indicator rows 2 to 11 with each row's name, current-period value,
 * next-year value and comment, all loaded by IdDocument. It then fills the date, investment and
 * statement-availability fields from the document's header record. SetRowData finds each row's
 * labels inside phRows by building their IDs, and reports whether a record exists for that row.
 * BindData combines these flags so that img1 is shown when any row has no record, and shows img2
 * when the investment text is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.Controls.Common;
using NORSATIX.Isor.CreditAnalysis.Web.Export;

using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.CreditTool.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    public partial class FinSituationFuture : CTInfoBase
    {
        #region LoadResources

        public override void LoadResources()
        {
            // The title is set before the base class loads its own resources.
            SetTitle(GetLocalizedString("FinSituationFuture_Title"));
            base.LoadResources();
        }

        #endregion //LoadResources

        #region Events

        #region PageLoad

        protected void Page_Load(object sender, EventArgs e)
        {
            // Data is bound only on the first request, not on postbacks.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        #endregion //PageLoad

        #endregion //Events

        #region Methods

        #region BindData

        protected void BindData()
        {
            var valid = true;
            var vysledAktUkazList = ZadVysledAktBll.GetVysledAktUkazByIdDocument(IdDocument);

            // The loop covers ten rows, 2 through 11. The flag starts true and turns false for
            // good once any row lacks a record. For example, if only row 7 is missing, the flag
            // ends false and img1 becomes visible.
            for (var i = 2; i <= 11; i++)
            {
                bool rowValid;
                SetRowData(vysledAktUkazList, i, out rowValid);
                valid &= rowValid;
            }

            #region Datum

            var vysledAktData = ZadVysledAktBll.GetByIdDocument(IdDocument);

            // If there is no header record, the date and investment fields are left untouched, and
            // SetRIVisible is called instead of SetRI.
            if (vysledAktData != null)
            {
                lblDatumAkt.Text = vysledAktData.KonecAktUcObd.GetString();
                lblDatumPristi.Text = vysledAktData.KonecPristihoHospRoku.GetString();
                mbNutneInvestice.Text = vysledAktData.NutneInvestice;
                // Only the exact string "Y" maps to YES; any other value, including null, shows
                // NO.
                lblVykaziKDispozici.Text = vysledAktData.VykazyKDispozici == "Y" ? GetLocalizedString("YES") : GetLocalizedString("NO");

                MasterFrame.SetRI(vysledAktData.CreatedBy, vysledAktData.Created, vysledAktData.ModifiedBy, vysledAktData.Modified);
            }
            else
                MasterFrame.SetRIVisible();

            #endregion //Datum

            img1.Visible = !valid;
            // This reads the text just assigned from the header record. Without a header record it
            // tests whatever the memo box already holds.
            img2.Visible = string.IsNullOrEmpty(mbNutneInvestice.Text);
        }

        #endregion //BindData

        #region SetRowData

        /// <summary>
        /// poradi selects the record by its Poradi value and builds label IDs such as "lbl5Akt".
        /// Labels that cannot be found are skipped without error, and valid reports only whether a
        /// record exists, not whether any label was filled.
        /// </summary>
        protected void SetRowData(List<VwZadVysledAktUkaz> list, int poradi, out bool valid)
        {
            // If several records share the same Poradi, the first one wins.
            var row = list.Where(x => x.Poradi == poradi).FirstOrDefault();
            if (row != null)
            {
                var lbl = phRows.FindControl("lbl" + poradi + "Nazev") as Label;
                if (lbl != null)
                    lbl.Text = row.Nazev;

                lbl = phRows.FindControl("lbl" + poradi + "Akt") as Label;
                if (lbl != null)
                    lbl.Text = row.AktObdobi.ToString();

                lbl = phRows.FindControl("lbl" + poradi + "Pristi") as Label;
                if (lbl != null)
                    lbl.Text = row.PristiRok.ToString();

                lbl = phRows.FindControl("lbl" + poradi + "Komentar") as Label;
                if (lbl != null)
                    lbl.Text = row.Komentar;

                valid = true;
            }
            else
            {
                valid = false;
            }
        }

        #endregion //SetRowData

        #endregion //Methods
    }
}
