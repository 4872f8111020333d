namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class Characteristics
    {
        protected global::System.Web.UI.WebControls.Label lblCharacteristic;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbState;
        protected global::System.Web.UI.WebControls.Label lblClientCharacteristics;
        protected global::System.Web.UI.WebControls.Label lblLimitGCC;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbLimitGCC;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbLimitGCC;
        protected global::System.Web.UI.WebControls.Label lblLimitClient;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbLimitClient;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbLimitClient;
        protected global::System.Web.UI.WebControls.Label lblPregrading;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbPregrading;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbPregrading;
        protected global::System.Web.UI.WebControls.Label lblRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbRating;
        protected global::System.Web.UI.WebControls.Label lblBusinessHistory;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbBusinessHistory;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbBusinessHistory;
        protected global::System.Web.UI.WebControls.Label lblFinancialIndicators;
        protected global::System.Web.UI.WebControls.Label lblFinancialReportDate;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbFinancialReportDate;
        protected global::System.Web.UI.WebControls.Label lblFinancialReportDateY;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbFinancialReportDateY;
        protected global::System.Web.UI.WebControls.Label lblFinancialReportDateY1;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbFinancialReportDateY1;
        protected global::System.Web.UI.WebControls.Label lblPLSOver30Y;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbPLSOver30Y;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbPLSOver30Y;
        protected global::System.Web.UI.WebControls.Label lblPLSOver30Actual;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbPLSOver30Actual;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbPLSOver30Actual;
        protected global::System.Web.UI.WebControls.Label lblIndebtedness;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbIndebtedness;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbIndebtedness;
        protected global::System.Web.UI.WebControls.Label lblLiquidityY;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbLiquidityY;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbLiquidityY;
        protected global::System.Web.UI.WebControls.Label lblLiquidityY1;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbLiquidityY1;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbLiquidityY1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divProductCharacteristics;
        protected global::System.Web.UI.WebControls.Label lblProductCharacteristics;
        protected global::System.Web.UI.WebControls.Label lblInvestmentLoadMaturity;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbInvestmentLoadMaturity;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbInvestmentLoadMaturity;
        protected global::System.Web.UI.WebControls.Label lblCollateralWCV;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCollateralWCV;
    }
}
