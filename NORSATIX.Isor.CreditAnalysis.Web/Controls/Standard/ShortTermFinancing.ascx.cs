/*
 * Edits a short-term cash flow with two parallel columns, CA and Mng, each holding a date and the
 * same set of amounts. Bind fills the unit and currency lists, copies the entity held in Instance
 * into the controls and calls Recompute. Recompute derives four subtotal rows per column from the
 * boxes' current values. UpdateData writes the inputs back, but not the subtotals. Save fetches
 * the entity for IdDocument, applies the form to it, stores it with the current user id and then
 * reloads the form.
 */
using System;
using System.Web.UI;
using NORSATIX.Isor.CreditAnalysis.DAL;


namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class ShortTermFinancing : CA_EntityForm<ShortTermCashFlow>
    {
        #region Public method
        /// <summary>
        /// Sets each caption from the localized resources, keyed by the label's name with an STF_
        /// prefix.
        /// </summary>
        public void LoadResources()
        {
            this.lblCA.Text = this.GetLocalizedString("STF_lblCA");
            this.lblCAPEX.Text = this.GetLocalizedString("STF_lblCAPEX");
            this.lblCapitalChange.Text = this.GetLocalizedString("STF_lblCapitalChange");
            this.lblCashFlowAfterCapitalAndCAPEX.Text = this.GetLocalizedString("STF_lblCashFlowAfterCapitalAndCAPEX");
            this.lblCashFlowAfterDebt.Text = this.GetLocalizedString("STF_lblCashFlowAfterDebt");
            this.lblCashFlowAfterDebtAndTax.Text = this.GetLocalizedString("STF_lblCashFlowAfterDebtAndTax");
            this.lblComment.Text = this.GetLocalizedString("STF_lblComment");
            this.lblCurrency.Text = this.GetLocalizedString("STF_lblCurrency");
            this.lblDividends.Text = this.GetLocalizedString("STF_lblDividends");
            this.lblEBITDA.Text = this.GetLocalizedString("STF_lblEBITDA");
            this.lblFinancialIndicators.Text = this.GetLocalizedString("STF_lblFinancialIndicators");
            this.lblChangeCapital.Text = this.GetLocalizedString("STF_lblChangeCapital");
            this.lblIncreaseLongTermLoan.Text = this.GetLocalizedString("STF_lblIncreaseLongTermLoan");
            this.lblInterestCosts.Text = this.GetLocalizedString("STF_lblInterestCosts");
            this.lblManagement.Text = this.GetLocalizedString("STF_lblManagement");
            this.lblRepayments.Text = this.GetLocalizedString("STF_lblRepayments");
            this.lblRevenues.Text = this.GetLocalizedString("STF_lblRevenues");
            this.lblTax.Text = this.GetLocalizedString("STF_lblTax");
            this.lblText1.Text = this.GetLocalizedString("STF_lblText1");
            this.lblText2.Text = this.GetLocalizedString("STF_lblText2");
            this.lblText3.Text = this.GetLocalizedString("STF_lblText3");
            this.lblTotalCashFlow.Text = this.GetLocalizedString("STF_lblTotalCashFlow");
            this.lblUnit.Text = this.GetLocalizedString("STF_lblUnit");
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Captions are loaded only on the first request; on postbacks the labels keep the text set
        /// then.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.LoadResources();
            }
        }
        #endregion

        #region Public method
        public override void Bind()
        {
            // The lists are filled only while they are empty, so a later Bind on the same page
            // does not query them again. Their contents follow the language that was current when
            // they were first filled.
            if (this.ddlCurrency.Items.Count == 0)
            {
                this.ddlCurrency.DataTextField = "Code";
                // Any language code other than "CZ" falls back to "EN".
                this.ddlCurrency.DataSource =  NORSATIX.Isor.CreditAnalysis.DAL.RegisterLogic.GetCurrencyList(this.CodeLanguage == "CZ" ? "CZ" : "EN");
                this.ddlCurrency.DataBind();
            }
            if (this.ddlUnit.Items.Count == 0)
            {
                this.ddlUnit.DataSource = NORSATIX.Isor.CreditAnalysis.DAL.RegisterLogic.GetUnitList(this.CodeLanguage == "CZ" ? "CZ" : "EN");
                this.ddlUnit.DataBind();
            }
            // The selections are set after the lists are filled so that the stored unit and
            // currency codes can be matched against the items.
            this.ddlUnit.SelectedValue = this.Instance.UnitCode;
            this.ddlCurrency.SelectedValue = this.Instance.CurrencyCode;
            this.dpCA.Value = this.Instance.DateCa;
            this.dpMng.Value = this.Instance.DateManagement;
            this.tbCAPEXCA.DecimalValue = this.Instance.CapexCa;
            this.tbCAPEXMng.DecimalValue = this.Instance.CapexManagement;
            this.tbCapitalChangeCA.DecimalValue = this.Instance.CapitalIncreaseCa;
            this.tbCapitalChangeMng.DecimalValue = this.Instance.CapitalIncreaseManagement;
            this.tbDividendsCA.DecimalValue = this.Instance.DividendsPaidCa;
            this.tbDividendsMng.DecimalValue = this.Instance.DividendsPaidManagement;
            this.tbEBITDACA.DecimalValue = this.Instance.EbitdaCa;
            this.tbEBITDAMng.DecimalValue = this.Instance.EbitdaManagement;
            this.tbChangeCapitalCA.DecimalValue = this.Instance.CapitalDecreaseCa;
            this.tbChangeCapitalMng.DecimalValue = this.Instance.CapitalDecreaseManagement;
            this.tbInterestCostsCA.DecimalValue = this.Instance.InterestCostsCa;
            this.tbInterestCostsMng.DecimalValue = this.Instance.InterestCostsManagement;
            this.tbRepaymentsCA.DecimalValue = this.Instance.LongTermLoansCa;
            this.tbRepaymentsMng.DecimalValue = this.Instance.LongTermLoansManagement;
            this.tbRevenuesCA.DecimalValue = this.Instance.SalesCa;
            this.tbRevenuesMng.DecimalValue = this.Instance.SalesManagement;
            this.tbTaxCA.DecimalValue = this.Instance.IncomeTaxCa;
            this.tbTaxMng.DecimalValue = this.Instance.IncomeTaxManagement;
            this.tbIncreaseLongTermLoanCA.DecimalValue = this.Instance.LoansIncreaseCa;
            this.tbIncreaseLongTermLoanMng.DecimalValue = this.Instance.LoansIncreaseManagement;
            this.tbComment.Text = this.Instance.Notes;

            // Recompute reads the text boxes, not Instance, so it has to run after every input box
            // above has been filled.
            this.Recompute();
            base.Bind();
        }

        /// <summary>
        /// Copies every input control back onto Instance. The four subtotal rows computed by
        /// Recompute are not written to the entity here.
        /// </summary>
        public override void UpdateData()
        {
            this.Instance.CurrencyCode = this.ddlCurrency.SelectedValue;
            this.Instance.UnitCode = this.ddlUnit.SelectedValue;
            this.Instance.DateCa = this.dpCA.Value;
            this.Instance.DateManagement = this.dpMng.Value;
            this.Instance.CapexCa = this.tbCAPEXCA.DecimalValue;
            this.Instance.CapexManagement = this.tbCAPEXMng.DecimalValue;
            this.Instance.CapitalIncreaseCa = this.tbCapitalChangeCA.DecimalValue;
            this.Instance.CapitalIncreaseManagement = this.tbCapitalChangeMng.DecimalValue;
            this.Instance.DividendsPaidCa = this.tbDividendsCA.DecimalValue;
            this.Instance.DividendsPaidManagement = this.tbDividendsMng.DecimalValue;
            this.Instance.EbitdaCa = this.tbEBITDACA.DecimalValue;
            this.Instance.EbitdaManagement = this.tbEBITDAMng.DecimalValue;
            this.Instance.CapitalDecreaseCa = this.tbChangeCapitalCA.DecimalValue;
            this.Instance.CapitalDecreaseManagement = this.tbChangeCapitalMng.DecimalValue;
            this.Instance.InterestCostsCa = this.tbInterestCostsCA.DecimalValue;
            this.Instance.InterestCostsManagement = this.tbInterestCostsMng.DecimalValue;
            this.Instance.LongTermLoansCa = this.tbRepaymentsCA.DecimalValue;
            this.Instance.LongTermLoansManagement = this.tbRepaymentsMng.DecimalValue;
            this.Instance.SalesCa = this.tbRevenuesCA.DecimalValue;
            this.Instance.SalesManagement = this.tbRevenuesMng.DecimalValue;
            this.Instance.IncomeTaxCa = this.tbTaxCA.DecimalValue;
            this.Instance.IncomeTaxManagement = this.tbTaxMng.DecimalValue;
            this.Instance.LoansIncreaseCa = this.tbIncreaseLongTermLoanCA.DecimalValue;
            this.Instance.LoansIncreaseManagement = this.tbIncreaseLongTermLoanMng.DecimalValue;
            this.Instance.Notes = this.tbComment.Text;
            base.UpdateData();
        }

        /// <summary>
        /// Computes both columns by the same cascade of four steps, each step building on the one
        /// before. A missing input counts as 0 through GetValueOrDefault, so an empty box never
        /// stops the calculation.
        /// </summary>
        public void Recompute()
        {
            // With EBITDA 100, interest costs 10 and repayments 20, the cash flow after debt is
            // 100 - 10 - 20 = 70.
            decimal TmpCashFlowAfterDebtCA = tbEBITDACA.DecimalValue.GetValueOrDefault() - tbInterestCostsCA.DecimalValue.GetValueOrDefault() - tbRepaymentsCA.DecimalValue.GetValueOrDefault();
            decimal TmpCashFlowAfterDebtMng = tbEBITDAMng.DecimalValue.GetValueOrDefault() - tbInterestCostsMng.DecimalValue.GetValueOrDefault() - tbRepaymentsMng.DecimalValue.GetValueOrDefault();

            // Continuing the example, a tax of 15 leaves 70 - 15 = 55.
            decimal TmpCashFlowAfterDebtAndTaxCA   = TmpCashFlowAfterDebtCA - tbTaxCA.DecimalValue.GetValueOrDefault();
            decimal TmpCashFlowAfterDebtAndTaxMng  = TmpCashFlowAfterDebtMng - tbTaxMng.DecimalValue.GetValueOrDefault();

            // The ChangeCapital box is added and CAPEX is subtracted. With ChangeCapital 5 and
            // CAPEX 30, the example gives 55 + 5 - 30 = 30.
            decimal TmpCashFlowAfterCapitalAndCAPEXCA = TmpCashFlowAfterDebtAndTaxCA + tbChangeCapitalCA.DecimalValue.GetValueOrDefault() - tbCAPEXCA.DecimalValue.GetValueOrDefault();
            decimal TmpCashFlowAfterCapitalAndCAPEXMng = TmpCashFlowAfterDebtAndTaxMng + tbChangeCapitalMng.DecimalValue.GetValueOrDefault() - tbCAPEXMng.DecimalValue.GetValueOrDefault();

            // The loan increase and the CapitalChange box are added and dividends are subtracted.
            // With a loan increase of 10, CapitalChange 0 and dividends 5, the total is 30 + 10 +
            // 0 - 5 = 35.
            decimal TmpTotalCashFlowCA = TmpCashFlowAfterCapitalAndCAPEXCA + tbIncreaseLongTermLoanCA.DecimalValue.GetValueOrDefault() + tbCapitalChangeCA.DecimalValue.GetValueOrDefault() - tbDividendsCA.DecimalValue.GetValueOrDefault();
            decimal TmpTotalCashFlowMng = TmpCashFlowAfterCapitalAndCAPEXMng + tbIncreaseLongTermLoanMng.DecimalValue.GetValueOrDefault() + tbCapitalChangeMng.DecimalValue.GetValueOrDefault() - tbDividendsMng.DecimalValue.GetValueOrDefault();
            
            // All subtotals are computed before any box is written, so the result does not depend
            // on the order in which the output boxes are set.
            tbCashFlowAfterDebtCA.DecimalValue = TmpCashFlowAfterDebtCA;
            tbCashFlowAfterDebtMng.DecimalValue = TmpCashFlowAfterDebtMng;

            this.tbCashFlowAfterDebtAndTaxCA.DecimalValue = TmpCashFlowAfterDebtAndTaxCA;
            this.tbCashFlowAfterDebtAndTaxMng.DecimalValue = TmpCashFlowAfterDebtAndTaxMng;

            this.tbCashFlowAfterCapitalAndCAPEXCA.DecimalValue = TmpCashFlowAfterCapitalAndCAPEXCA;
            this.tbCashFlowAfterCapitalAndCAPEXMng.DecimalValue = TmpCashFlowAfterCapitalAndCAPEXMng;

            this.tbTotalCashFlowCA.DecimalValue = TmpTotalCashFlowCA;
            this.tbTotalCashFlowMng.DecimalValue = TmpTotalCashFlowMng;
        }
        #endregion

        #region Protected methods
        protected override void LoadData()
        {
            // Replaces Instance with the cash flow stored for IdDocument before the base class
            // finishes loading.
            ShortTermCashFlow shortTermCashFlow = NORSATIX.Isor.CreditAnalysis.Bll.AnalysisBll.GetShortTermCashFlowByDocumentId(this.IdDocument);
            this.Instance = shortTermCashFlow;
            base.LoadData();
        }
        #endregion
        #region  Public method
        /// <summary>
        /// LoadData runs first so that UpdateData writes the form input onto a freshly fetched
        /// entity rather than having that input overwritten by the fetch.
        /// </summary>
        public override void Save()
        {
            LoadData();
            UpdateData();
            NORSATIX.Isor.CreditAnalysis.Bll.AnalysisEventBll.SaveShortTermCashFlow(Instance,this.CurrentIdUser);
            base.Save();
            // After saving, LoadForm is called so the form is filled again from the saved state.
            // Characteristics.Save has no such step.
            this.LoadForm();
        }
        #endregion
    }
}
