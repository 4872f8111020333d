/*
 * Code-behind for a page that shows, for the current IdDocument, a grid of ZadSpolupracBanka rows,
 * a comment from ZadPopisPozUBank and a grid of loans. LoadResources fills the titles and the grid
 * column captions from localized strings. On first load BindData reads all three sources, shows an
 * image beside each section that has no data, and converts each loan's Annuity into the currency
 * of the accounting data to fill VyseSplatekString and a total. The two callback handlers take a
 * numeric id from the client and bind the matching detail control in its popup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using log4net;

using cz.belletix.ISRCorporateWeb;
using cz.belletix.ISRCorporateBase;
using NORSATIX.Isor.Web.UI;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditTool.DAL;
using System.Collections.Generic;
using cz.belletix.isor.Frame;
using DevExpress.Web.ASPxGridView;
using NORSATIX.Isor.CreditAnalysis.DAL;
using DevExpress.Web.ASPxClasses;
using NORSATIX.Isor.CreditTool.Bll;
using NORSATIX.Isor.Web.UI.Controls;
using NORSATIX.Isor.Common.Lists;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo
{
    /// <summary>
    /// Připraví data pro gridView.
    /// </summary>
    internal class X
    {
        public int Id { get; set; }
        public string Nazev { get; set; }
        public string IcRc { get; set; }
        public string Trzby { get; set; }
        public string Podil { get; set; }
        public string Splatnost { get; set; }
        public string Mena { get; set; }
        public string Komodita { get; set; }
        public string Komentar { get; set; }
    }

    public partial class FinInstitutions : CTInfoBase
    {
        /// <summary>
        /// Captions are set by column index, so the order of columns in the markup must match these
        /// indices. Column 8 is also the band whose first sub-column BindData renames.
        /// </summary>
        public override void LoadResources()
        {
            SetTitle(GetLocalizedString("FinInstitutions_Title"));

            // One localized text is assigned to both grids in a chained assignment.
            gvLoan.SettingsText.EmptyDataRow = gvSpolupracBanka.SettingsText.EmptyDataRow = 
                GetLocalizedString("GridView_EmtpyDataRow");

            lblLoansTitle.Text = GetLocalizedString("FinInstitutions_lblLoansTitle");
            gvLoan.Columns[0].Caption = GetLocalizedString("FinInstitutions_gvLoan_Creditor");
            gvLoan.Columns[1].Caption = GetLocalizedString("FinInstitutions_gvLoan_IcRc");
            gvLoan.Columns[2].Caption = GetLocalizedString("FinInstitutions_gvLoan_ProductTypeName");
            gvLoan.Columns[3].Caption = GetLocalizedString("FinInstitutions_gvLoan_Currencycode");
            gvLoan.Columns[4].Caption = GetLocalizedString("FinInstitutions_gvLoan_Actuallimit");
            gvLoan.Columns[5].Caption = GetLocalizedString("FinInstitutions_gvLoan_Actualpumping");
            gvLoan.Columns[6].Caption = GetLocalizedString("FinInstitutions_gvLoan_Maturityofcredit");
            gvLoan.Columns[7].Caption = GetLocalizedString("FinInstitutions_gvLoan_Annuity");
            gvLoan.Columns[8].Caption = GetLocalizedString("FinInstitutions_gvLoan_VyseSplatek");

            lblPredpokladaneVyuzitiTitle.Text = GetLocalizedString("FinInstituions_lblPredpokladaneVyuzitiTitle");

            lblSpolupracBankaTitle.Text = GetLocalizedString("FinInstitutions_lblSpolupracBankaTitle");
            gvSpolupracBanka.Columns[0].Caption = GetLocalizedString("FinInstitutions_gvSpolupracBanka_Banka");
            gvSpolupracBanka.Columns[1].Caption = GetLocalizedString("FinInstitutions_gvSpolupracBanka_Obrat");
            gvSpolupracBanka.Columns[2].Caption = GetLocalizedString("FinInstitutions_gvSpolupracBanka_Komentar");

            base.LoadResources();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Data is read and bound only on the first request; postbacks and callbacks do not
            // call BindData.
            if (!IsPostBack)
            {
                BindData();
            }
        }

        protected void BindData()
        {
            // Probíhající věřitelé
            List<ZadSpolupracBanka> spolupracBanka = ZadSpolupracBankaBll.GetByIdDocument(IdDocument);
            gvSpolupracBanka.DataSource = spolupracBanka;
            gvSpolupracBanka.DataBind();

            // The image is shown only when there are no rows.
            imgSpolupracBanka.Visible = spolupracBanka.Count == 0;

            ZadPopisPozUBank p = ZadPopisPozUBankBll.GetPopisPozUBank(IdDocument);
            // When no record exists, mbKomentar keeps its markup text and the image is shown
            // instead.
            if (p != null)
            {
                mbKomentar.Text = p.Komentar;
                imgPredpokladaneVyuziti.Visible = false;
            }
            else
            {
                imgPredpokladaneVyuziti.Visible = true;
            }

            // Čerpaní úvěry
            List<Loan> loans = LoanBll.GetByDocumentId(IdDocument);
            imgLoansTitle.Visible = loans.Count == 0;

            // If column 8 is not a GridViewBandColumn, no conversion runs: suma stays 0,
            // vsechnyPrevedeny stays true, and the total shows "0".
            GridViewBandColumn band = gvLoan.Columns[8] as GridViewBandColumn;
            decimal suma = 0;
            bool vsechnyPrevedeny = true;
            if (band != null)
            {
                string menaUcetnichDat = UcetniDataBll.GetMenaUcetnichDat(IdDocument);
                // A null or empty currency from UcetniDataBll falls back to "CZK".
                if (string.IsNullOrEmpty(menaUcetnichDat))
                {
                    menaUcetnichDat = "CZK";
                }

                // An open folder ("INPROCESS") converts at the current rate. Any other state uses
                // the date the folder was closed.
                DateTime datumPrepoctu = Folder.StateCode == "INPROCESS" ? DateTime.Now : Folder.DateClosed;

                // cyklus pro přepočet měn na stejnou měnu jako mají účetní data (kvůli poměru k ukazateli vyseSplatek)
                foreach (Loan l in loans)
                {
                    // The currency match ignores case. A matching loan is not converted, and a
                    // null Annuity adds 0 to the sum.
                    if (menaUcetnichDat.Equals(l.Currencycode, StringComparison.InvariantCultureIgnoreCase))
                    {
                        l.VyseSplatekString = l.Annuity.ToString();
                        suma += l.Annuity.GetValueOrDefault();
                        continue;
                    }
                    
                    try
                    {
                        double amount = (double)CurrencyRate.GetAmountInOther(Db.GetConnectionDB(), Convert.ToDecimal(l.Annuity),
                            l.Currencycode, menaUcetnichDat, datumPrepoctu);
                        // The shown value is cut to a whole number while the sum keeps the
                        // fraction. For example, 1234.99 shows as "1234" but adds 1234.99 to suma.
                        l.VyseSplatekString = ((long)amount).ToString();
                        suma += (decimal)amount;
                    }
                    catch (Exception)
                    {
                        l.VyseSplatekString = GetLocalizedString("FinInstitutions_gvLoan_ChybiKurz");
                        vsechnyPrevedeny = false;
                    }
                }
                // The sub-column caption shows the currency all amounts were converted to.
                band.Columns[0].Caption = menaUcetnichDat;
            }

            // A total is shown only if every loan was converted or needed no conversion. Otherwise
            // a localized message replaces it.
            if (vsechnyPrevedeny)
            {
                lblCelkem.Text = suma.ToString();
            }
            else
            {
                lblCelkem.Text = GetLocalizedString("FinInstitutions_gvLoan_NelzeVypocitat");
            }

            gvLoan.DataSource = loans;
            gvLoan.DataBind();
        }

        protected void cbpLoan_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            // A parameter that does not parse as a long is ignored, and the detail control stays
            // as it was.
            if (long.TryParse(e.Parameter, out id))
            {
                ucLoan.Bind(id);
            }
        }

        protected void cbpSpolupracBanka_Callback(object source, CallbackEventArgsBase e)
        {
            long id;
            // Same parsing rule as cbpLoan_Callback, here for the ucSpolupracBanka detail.
            if (long.TryParse(e.Parameter, out id))
            {
                ucSpolupracBanka.Bind(id);
            }
        }
    }
}
