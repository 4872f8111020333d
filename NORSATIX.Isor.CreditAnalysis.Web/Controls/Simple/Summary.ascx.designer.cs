namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class Summary
    {
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbState;
        protected global::System.Web.UI.WebControls.Label lblTestKO;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlTestKo;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbTestKO;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbTestKONote;
        protected global::System.Web.UI.WebControls.Label lblPregrading;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlPregrading;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbPregrading;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbPregradingNote;
        protected global::System.Web.UI.WebControls.Label lblRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbRating;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRatingNote;
        protected global::System.Web.UI.WebControls.Label lblResult;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbResult;
    }
}
