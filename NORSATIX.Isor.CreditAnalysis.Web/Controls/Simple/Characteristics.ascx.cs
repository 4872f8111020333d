/*
 * Shows the credit characteristic of one document as a form of values with a status text beside
 * each. On the first request Page_Load fills the label captions. Bind copies the entity held in
 * Instance into the controls, including the status texts, and may hide the product block or the
 * collateral row. Save works in a fixed order: LoadData fetches the entity for IdDocument,
 * UpdateData copies the selected rating onto it, and the entity is then stored with the current
 * user id before base.Save runs.
 */
using System;
using System.Web.UI;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis.Common;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class Characteristics : CA_EntityForm<Characteristic>
    {
        #region Public method
        /// <summary>
        /// Fills each label caption from the localized resources by key, so the captions follow the
        /// current culture rather than the markup.
        /// </summary>
        public void LoadResources()
        {
            this.lblBusinessHistory.Text = this.GetLocalizedString("Characteristics_lblBusinessHistory");
            this.lblClientCharacteristics.Text = this.GetLocalizedString("Client attributes");
            this.lblCollateralWCV.Text = this.GetLocalizedString("Characteristics_lblCollateralWCV");
            this.lblFinancialIndicators.Text = this.GetLocalizedString("Characteristics_lblFinancialIndicators");
            this.lblFinancialReportDate.Text = this.GetLocalizedString("Characteristics_lblFinancialReportDate");
            this.lblFinancialReportDateY.Text = this.GetLocalizedString("Characteristics_lblFinancialReportDateY");
            this.lblFinancialReportDateY1.Text = this.GetLocalizedString("Characteristics_lblFinancialReportDateY1");
            this.lblCharacteristic.Text = this.GetLocalizedString("Characteristics_lblCharacteristic");
            this.lblIndebtedness.Text = this.GetLocalizedString("Characteristics_lblIndebtedness");
            this.lblInvestmentLoadMaturity.Text = this.GetLocalizedString("Characteristics_lblInvestmentLoadMaturity");
            this.lblLimitClient.Text = this.GetLocalizedString("Characteristics_lblLimitClient");
            this.lblLimitGCC.Text = this.GetLocalizedString("Characteristics_lblLimitGCC");
            this.lblLiquidityY.Text = this.GetLocalizedString("Characteristics_lblLiquidityY");
            this.lblLiquidityY1.Text = this.GetLocalizedString("Characteristics_lblLiquidityY1");
            this.lblPLSOver30Actual.Text = this.GetLocalizedString("Characteristics_lblPLSOver30Actual");
            this.lblPLSOver30Y.Text = this.GetLocalizedString("Characteristics_lblPLSOver30Y");
            this.lblPregrading.Text = this.GetLocalizedString("Characteristics_lblPregrading");
            this.lblProductCharacteristics.Text = this.GetLocalizedString("Characteristics_lblProductCharacteristics");
            this.lblRating.Text = this.GetLocalizedString("Characteristics_lblRating");
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Captions are set only on the first request, because on postbacks the labels keep the
        /// text they were given then.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.LoadResources();
            }
        }
        #endregion

        #region Protected method
        /// <summary>
        /// Copies the status text of each value into its matching box. The overall result text
        /// comes from Instance.Header, so Header must not be null when Bind runs.
        /// </summary>
        protected void LoadStatusFields()
        {
            this.cmbBusinessHistory.Text = Instance.BusinessHistoryStatusText;
            this.cmbIndebtedness.Text = Instance.IndebtednessStatusText;
            this.cmbInvestmentLoadMaturity.Text = Instance.LoanMaturityStatusText;
            this.cmbLimitClient.Text = Instance.LimitClientStatusText;
            this.cmbLimitGCC.Text = Instance.LimitGccStatusText;
            this.cmbLiquidityY.Text = Instance.LiquidityYStatusText;
            this.cmbLiquidityY1.Text = Instance.LiquidityY1StatusText;
            this.cmbPLSOver30Actual.Text = Instance.PlsOver30ActualStatusText;
            this.cmbPLSOver30Y.Text = Instance.PlsOver30YStatusText;
            this.cmbPregrading.Text = Instance.PregradingStatusText;
            this.cmbRating.Text = Instance.RatingStatusText;
            this.cmbState.Text = Instance.Header.CharacteristicResultText;
        }
        #endregion

        #region Public method
        public override void Bind()
        {
            // Upper bound, inclusive, on LoanMaturity for hiding the collateral row below.
            int loanMax = 5;

            this.tbLimitGCC.DecimalValue = this.Instance.LimitGcc;
            this.tbLimitClient.DecimalValue = this.Instance.LimitClient;
            this.tbPregrading.Text = this.Instance.Pregrading;

            // The rating list depends on the rating model of the entity. It is bound before
            // SelectedValue is set, so that the stored rating can be matched against the items.
            this.ddlRating.DataSource = Ratings.GetRatings(this.Instance.RatingModel);
            this.ddlRating.DataBind();

            this.ddlRating.SelectedValue = this.Instance.Rating;
            this.tbBusinessHistory.DecimalValue = this.Instance.BusinessHistory;

            this.tbFinancialReportDate.Text = this.Instance.FinancialReportDate;
            this.tbFinancialReportDateY.Text = this.Instance.FinancialReportDateY;
            this.tbFinancialReportDateY1.Text = this.Instance.FinancialReportDateY1;

            // These values are nullable on the entity and are shown as 0 when missing. The boxes
            // filled without ?? 0 receive the nullable value as it is.
            this.tbPLSOver30Y.DecimalValue = this.Instance.PlsOver30Y ?? 0;
            this.tbPLSOver30Actual.DecimalValue = this.Instance.PlsOver30Actual ?? 0;

            this.tbIndebtedness.DecimalValue = this.Instance.Indebtedness ?? 0;
            this.tbLiquidityY.DecimalValue = this.Instance.LiquidityY ?? 0;
            this.tbLiquidityY1.DecimalValue = this.Instance.LiquidityY1 ?? 0;

            this.tbInvestmentLoadMaturity.DecimalValue = this.Instance.LoanMaturity;
            this.tbCollateralWCV.DecimalValue = this.Instance.CollateralWcv;

            // A null or zero LoanMaturity hides the whole product block. A value up to loanMax
            // hides only the collateral label and box, so 3 hides them and 8 leaves them as they
            // are. These lines only ever set Visible to false.
            if ((this.Instance.LoanMaturity ?? 0) == 0)
            {
                this.divProductCharacteristics.Visible = false;
            }
            else
            {
                if (this.Instance.LoanMaturity <= loanMax)
                {
                    this.lblCollateralWCV.Visible = this.tbCollateralWCV.Visible = false;
                }
            }

            this.LoadStatusFields();
            base.Bind();
        }

        /// <summary>
        /// Reads only the rating selection back into the entity before base.UpdateData runs. No
        /// other control is read in this override.
        /// </summary>
        public override void UpdateData()
        {
            this.Instance.Rating = this.ddlRating.SelectedValue;
            base.UpdateData();
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Replaces Instance with the characteristic stored for IdDocument, then lets the base
        /// class finish loading.
        /// </summary>
        protected override void LoadData()
        {
            Characteristic characteristic = NORSATIX.Isor.CreditAnalysis.Bll.AnalysisBll.GetCharacteristicByDocumentId(this.IdDocument);
            this.Instance = characteristic;
            base.LoadData();
        }
        #endregion
        #region  Public method
        /// <summary>
        /// LoadData must come first: it replaces Instance with a fresh copy. UpdateData then writes
        /// the form input onto that copy. Reversing the two calls would discard the user's changes
        /// before saving.
        /// </summary>
        public override void Save()
        {
            LoadData();
            UpdateData();
            NORSATIX.Isor.CreditAnalysis.Bll.AnalysisEventBll.SaveCharacteristic(Instance,this.CurrentIdUser);
            base.Save();
        }
        #endregion
    }
}
