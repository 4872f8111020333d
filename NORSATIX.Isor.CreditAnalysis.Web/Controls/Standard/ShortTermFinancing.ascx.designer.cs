namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class ShortTermFinancing
    {
        protected global::System.Web.UI.WebControls.Label lblText1;
        protected global::System.Web.UI.WebControls.Label lblText2;
        protected global::System.Web.UI.WebControls.Label lblText3;
        protected global::System.Web.UI.WebControls.Label lblUnit;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlUnit;
        protected global::System.Web.UI.WebControls.Label lblCurrency;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlCurrency;
        protected global::System.Web.UI.WebControls.Label lblManagement;
        protected global::System.Web.UI.WebControls.Label lblCA;
        protected global::System.Web.UI.WebControls.Label lblFinancialIndicators;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDatePicker dpMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDatePicker dpCA;
        protected global::System.Web.UI.WebControls.Label lblRevenues;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRevenuesMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRevenuesCA;
        protected global::System.Web.UI.WebControls.Label lblEBITDA;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbEBITDAMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbEBITDACA;
        protected global::System.Web.UI.WebControls.Label lblInterestCosts;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbInterestCostsMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbInterestCostsCA;
        protected global::System.Web.UI.WebControls.Label lblRepayments;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRepaymentsMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRepaymentsCA;
        protected global::System.Web.UI.WebControls.Label lblCashFlowAfterDebt;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterDebtMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterDebtCA;
        protected global::System.Web.UI.WebControls.Label lblTax;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTaxMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTaxCA;
        protected global::System.Web.UI.WebControls.Label lblCashFlowAfterDebtAndTax;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterDebtAndTaxMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterDebtAndTaxCA;
        protected global::System.Web.UI.WebControls.Label lblChangeCapital;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeCapitalMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeCapitalCA;
        protected global::System.Web.UI.WebControls.Label lblCAPEX;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCAPEXMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCAPEXCA;
        protected global::System.Web.UI.WebControls.Label lblCashFlowAfterCapitalAndCAPEX;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterCapitalAndCAPEXMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCashFlowAfterCapitalAndCAPEXCA;
        protected global::System.Web.UI.WebControls.Label lblIncreaseLongTermLoan;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbIncreaseLongTermLoanMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbIncreaseLongTermLoanCA;
        protected global::System.Web.UI.WebControls.Label lblCapitalChange;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCapitalChangeMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCapitalChangeCA;
        protected global::System.Web.UI.WebControls.Label lblDividends;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbDividendsMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbDividendsCA;
        protected global::System.Web.UI.WebControls.Label lblTotalCashFlow;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTotalCashFlowMng;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTotalCashFlowCA;
        protected global::System.Web.UI.WebControls.Label lblComment;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbComment;
    }
}
