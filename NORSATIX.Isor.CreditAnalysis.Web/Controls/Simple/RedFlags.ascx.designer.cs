namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class RedFlags
    {
        protected global::System.Web.UI.WebControls.Label lblRedFlags;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbState;
        protected global::System.Web.UI.WebControls.Label lblChangeHQ;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeHQ;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbChangeHQ;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeHQNote;
        protected global::System.Web.UI.WebControls.Label lblChangePerson;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangePerson;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbChangePerson;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangePersonNote;
        protected global::System.Web.UI.WebControls.Label lblMoreGCCMembers;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMoreGCCMembers;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDropDownList ddlMoreGCCMembers2;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbMoreGCCMembers;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMoreGCCMembersNoteCt;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbMoreGCCMembersNote;
        protected global::System.Web.UI.WebControls.Label lblChangeManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbChangeManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbChangeManagementNote;
        protected global::System.Web.UI.WebControls.Label lblRepaymentPrivateLoans;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRepaymentPrivateLoans;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbRepaymentPrivateLoans;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbRepaymentPrivateLoansNote;
        protected global::System.Web.UI.WebControls.Label lblCreditSales;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCreditSales;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox cmbCreditSales;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbCreditSalesNote;
    }
}
