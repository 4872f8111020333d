/*
 * Edits a document's summary record: three checks (TestKO, Rating and Pregrading), each with a
 * yes/no dropdown, a note and a status, plus the summary state and a final assessment text. Unlike
 * the cut-off and red-flags forms, UpdateData writes back every editable control. Save's reload
 * therefore only supplies the parts of the record this form doesn't show.
 */
using System;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Web.UI;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Simple
{
    public partial class Summary : CA_EntityForm<DAL.Summary>
    {
        public void LoadResources()
        {
            lblPregrading.Text = GetLocalizedString("Summary_lblPregrading");
            lblRating.Text = GetLocalizedString("Summary_lblRating");
            lblSummary.Text = GetLocalizedString("Summary_lblSummary");
            lblTestKO.Text = GetLocalizedString("Summary_lblTestKO");
            lblResult.Text = GetLocalizedString("Summary_lblAnalysisAssessment");

            var yes = GetLocalizedString("DDL_Item_YES");
            var no = GetLocalizedString("DDL_Item_NO");
            // Each of the three dropdowns needs at least three items: index 1 gets the no text and
            // index 2 the yes text.
            ddlPregrading.Items[1].Text = no;
            ddlPregrading.Items[2].Text = yes;
            ddlRating.Items[1].Text = no;
            ddlRating.Items[2].Text = yes;
            ddlTestKo.Items[1].Text = no;
            ddlTestKo.Items[2].Text = yes;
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
            cmbPregrading.Text = Instance.PregradingStatusText;
            cmbRating.Text = Instance.RatingStatusText;
            cmbTestKO.Text = Instance.TestKoStatusText;
            // Instance.Header must be non-null for this line and the switch below.
            cmbState.Text = Instance.Header.SummaryResultText;
            // Maps the header's final result code to a localized text. The match is exact and
            // case-sensitive: "SIMPLE" selects Summary_Result_Simple, while "simple" or any
            // unlisted code leaves cmbResult unchanged.
            switch (Instance.Header.FinalResultCode)
            {
                case "SIMPLE":
                    cmbResult.Text = GetLocalizedString("Summary_Result_Simple");
                    break;

                case "N/A":
                    cmbResult.Text = GetLocalizedString("Summary_Result_NA");
                    break;

                case "INVALID":
                    cmbResult.Text = GetLocalizedString("Summary_Result_NotEvaluate");
                    break;
            }
        }

        /// <summary>
        ///  Nabind prvky
        /// </summary>
        public override void Bind()
        {
            ddlTestKo.SelectedBoolValueNullable = Instance.TestKo;
            tbTestKONote.Text = Instance.TestKoNote;
            ddlRating.SelectedBoolValueNullable = Instance.Rating;
            tbRatingNote.Text = Instance.RatingNote;
            ddlPregrading.SelectedBoolValueNullable = Instance.Pregrading;
            tbPregradingNote.Text = Instance.PregradingNote;

            LoadStatusFields();
            base.Bind();
        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public override void UpdateData()
        {
            // All six editable values are copied, so every answer and note on the form reaches the
            // saved record.
            Instance.Pregrading = ddlPregrading.SelectedBoolValueNullable;
            Instance.PregradingNote = tbPregradingNote.Text;
            Instance.Rating = ddlRating.SelectedBoolValueNullable;
            Instance.RatingNote = tbRatingNote.Text;
            Instance.TestKo = ddlTestKo.SelectedBoolValueNullable;
            Instance.TestKoNote = tbTestKONote.Text;

            base.UpdateData();
        }

        /// <summary>
        /// Načte data do Instance (data se pouze načítají. nevytváří se záznamy v tabulkách)
        /// </summary>
        protected override void LoadData()
        {
            // Replaces Instance with a fresh read for IdDocument, discarding any unsaved in-memory
            // state.
            var instance = AnalysisBll.GetSummaryByDocumentId(IdDocument);
            Instance = instance;
            base.LoadData();
        }

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            // Reload first, then apply the form's values, then save. Swapping the first two steps
            // would discard the user's edits.
            LoadData();
            UpdateData();
            AnalysisEventBll.SaveSummary(Instance, CurrentIdUser);
            base.Save();
        }
    }
}
