/*
 * Edits a document's red-flags record, where six criteria are each shown with texts, notes and a
 * status, but only the MoreGCCMembers answer and its note are written back. It follows the same
 * cycle as the cut-off form: localize on the first request, bind from Instance, and on Save reload
 * the record, apply UpdateData and pass it to AnalysisEventBll.SaveRedFlag with the current user.
 */
using System;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class RedFlags : CA_EntityForm<RedFlag>
    {
        #region Methods

        /// <summary>
        /// Načte jazykové zdroje pro text komponenty
        /// </summary>
        public void LoadResources()
        {
            lblCreditSales.Text = GetLocalizedString("RedFlags_lblCreditSales");
            lblChangeHQ.Text = GetLocalizedString("RedFlags_lblChangeHQ");
            lblChangeManagement.Text = GetLocalizedString("RedFlags_lblChangeManagement");
            lblChangePerson.Text = GetLocalizedString("RedFlags_lblChangePerson");
            lblMoreGCCMembers.Text = GetLocalizedString("RedFlags_lblMoreGCCMembers");
            lblRedFlags.Text = GetLocalizedString("RedFlags_lblRedFlags");
            lblRepaymentPrivateLoans.Text = GetLocalizedString("RedFlags_lblRepaymentPrivateLoans");

            var yes = GetLocalizedString("DDL_Item_YES");
            var no = GetLocalizedString("DDL_Item_NO");
            // Only ddlMoreGCCMembers2 is relabeled. It needs at least three items, with index 1
            // taking the no text and index 2 the yes text.
            ddlMoreGCCMembers2.Items[1].Text = no;
            ddlMoreGCCMembers2.Items[2].Text = yes;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadResources();
            }
        }

        /// <summary>
        /// Načte stavové pole: celkový rozhodovací status a stav podkategorie
        /// </summary>
        protected void LoadStatusFields()
        {
            cmbCreditSales.Text = Instance.CreditSalesStatusText;
            cmbChangeHQ.Text = Instance.ChangeHqStatusText;
            cmbChangeManagement.Text = Instance.ChangeManagementStatusText;
            cmbChangePerson.Text = Instance.ChangePersonStatusText;
            cmbMoreGCCMembers.Text = Instance.MoreGccMembersStatusText;
            cmbRepaymentPrivateLoans.Text = Instance.RepaymentLoansStatusText;
            // Requires Instance.Header to be non-null.
            cmbState.Text = Instance.Header.RedFlagsResultText;
        }

        /// <summary>
        ///  Nabind prvky
        /// </summary>
        public override void Bind()
        {
            // Apart from tbMoreGCCMembersNote, none of these text boxes is read back by
            // UpdateData, so edits made in them are not saved.
            tbChangeHQ.Text = Instance.ChangeHqCt;
            tbChangeHQNote.Text = Instance.ChangeHqNoteCt;
            tbChangePerson.Text = Instance.ChangePersonCt;
            tbChangePersonNote.Text = Instance.ChangePersonNoteCt;
            tbMoreGCCMembers.Text = Instance.MoreGccMembersCt;
            ddlMoreGCCMembers2.SelectedBoolValueNullable = Instance.MoreGccMembers;
            tbMoreGCCMembersNoteCt.Text = Instance.MoreGccMembersNoteCt;
            tbMoreGCCMembersNote.Text = Instance.MoreGccMembersNote;
            tbChangeManagement.Text = Instance.ChangeManagementCt;
            tbChangeManagementNote.Text = Instance.ChangeManagementNoteCt;
            tbRepaymentPrivateLoans.Text = Instance.RepaymentLoansCt;
            tbRepaymentPrivateLoansNote.Text = Instance.RepaymentLoansNoteCt;
            tbCreditSales.Text = Instance.CreditSalesCt;
            tbCreditSalesNote.Text = Instance.CreditSalesNoteCt;
            LoadStatusFields();
            base.Bind();
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public override void UpdateData()
        {
            // Only these two values reach the saved record; everything else comes from the fresh
            // read LoadData performs in Save.
            Instance.MoreGccMembers = ddlMoreGCCMembers2.SelectedBoolValueNullable;
            Instance.MoreGccMembersNote = tbMoreGCCMembersNote.Text;
            base.UpdateData();
        }

        /// <summary>
        /// Načte data do Instance (data se pouze načítají. nevytváří se záznamy v tabulkách)
        /// </summary>
        protected override void LoadData()
        {
            // A fresh read replaces Instance, dropping any unsaved in-memory state.
            var instance = AnalysisBll.GetRedFlagByDocumentId(IdDocument);

            Instance = instance;
            base.LoadData();
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            // LoadData must precede UpdateData, or the reload would overwrite the user's answer
            // and note.
            LoadData();
            UpdateData();

            AnalysisEventBll.SaveRedFlag(Instance, CurrentIdUser);

            base.Save();
        }
                   #endregion Methods

    }
}
