namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard
{
    public partial class Questionnaire
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabBranch;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbBranch;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabProperitaryStructure;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbProperitaryStructure;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabManagement;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbManagement;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabCustomers;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbCustomers;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabSuppliers;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbSuppliers;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabFinancialInstitutions;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbFinancialInstitutions;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabFinancialSituationActual;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbFinancialSituationActual;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabFinacialSituationFuture;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbFinacialSituationFuture;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabAttachments;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbAttachments;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tcQN;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabQuestionnaire;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lbQuestionnaire;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabShortTermFinancing;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lblShortTermFinancing;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tabLongTermFinancing;
        protected global::NORSATIX.Isor.Web.UI.Controls.LinkButtonIsor lblLongTermFinancing;
        protected global::System.Web.UI.WebControls.Panel panQuestionnaire;
        protected global::System.Web.UI.WebControls.Panel panFSAHeader;
        protected global::System.Web.UI.WebControls.Label lblFSAHeaderTitle;
        protected global::System.Web.UI.WebControls.Label lblFSAEvaluation;
        protected global::System.Web.UI.WebControls.Label lblFSAEvaluationHistory;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDatePicker dpFSAEvaluationHistory;
        protected global::System.Web.UI.WebControls.Label lblFSAEvaluationActual;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedDatePicker dpFSAEvaluationActual;
        protected global::NORSATIX.Isor.Dotazniky.Controls.QuestionnaireControl qn;
        protected global::System.Web.UI.WebControls.Label lblNoteTitle;
        protected global::System.Web.UI.WebControls.Label lblNoteTitle2;
        protected global::NORSATIX.Isor.Web.UI.Controls.ExtendedTextBox tbNote;
        protected global::System.Web.UI.WebControls.Panel panShortTermFinancing;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard.ShortTermFinancing ucSTF;
        protected global::System.Web.UI.WebControls.Panel panLongTermFinancing;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard.LongTermFinancing ucLTF;
        protected global::System.Web.UI.WebControls.Panel panAttachments;
        protected global::NORSATIX.Isor.CreditAnalysis.Web.Controls.Attachments ucATT;
    }
}
