using System.Linq;
using System.Text;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;
using Xunit;

namespace CreditAnalysis.Tests
{
    public class StandardAnalysisTests
    {
        [Fact]
        public void CashFlows_SavedWithNamesAndFiles()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            // The analysis header must exist before its parts are fetched.
            AnalysisTests.OpenAnalysis(idDocument);

            ShortTermCashFlow stf = AnalysisBll.GetShortTermCashFlowByDocumentId(idDocument);
            stf.CurrencyCode = "EUR";
            stf.UnitCode = "THS";
            stf.SalesCa = 1200m;
            AnalysisEventBll.SaveShortTermCashFlow(stf, 1);
            ShortTermCashFlow storedStf = AnalysisBll.GetShortTermCashFlowByDocumentId(idDocument);
            Assert.Equal(1200m, storedStf.SalesCa);
            Assert.Equal("EUR", storedStf.CurrencyCode);
            Assert.Equal(storedStf.Header.IdHeader, AnalysisBll.GetAnalysisHeaderByDocumentId(idDocument).IdHeader);

            byte[] data = Encoding.UTF8.GetBytes("plan");
            AnalysisEventBll.CreateLongTermCashFlow(data, "plan.xlsx", idDocument, 1);
            LongTermCashFlow ltf = AnalysisBll.GetLongTermCashFlowByDocumentId(idDocument).Single();
            // 4 is the byte length of "plan" in UTF-8.
            Assert.Equal(4, ltf.FileSize);
            Assert.False(ltf.IsFinalValue);
            // IsFinal is set, IsFinalValue is read back.
            ltf.IsFinal = true;
            AnalysisEventBll.SaveLongTermCashFlow(ltf, 1);
            Assert.True(AnalysisBll.GetLongTermCashFlowById(ltf.IdLongTermCashFlow).IsFinalValue);
            Assert.Equal(data, AnalysisBll.GetLongTermCashFlowFile(ltf.IdLongTermCashFlow));

            AnalysisEventBll.RemoveLongTermCashFlow(ltf.IdLongTermCashFlow, 1);
            Assert.Empty(AnalysisBll.GetLongTermCashFlowByDocumentId(idDocument));
        }

        [Fact]
        public void Questionnaire_ValidOnceEveryQuestionAnswered()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            // The first call creates the questionnaire; the later call returns the same one.
            Questionnaire qn = QuestionnaireBll.GetOrCreateForId(idDocument, "CABranch");
            Assert.Equal("Odvětví", qn.Name);
            Assert.False(Validation.IsValidQuestionnaire(idDocument, "CABranch"));

            // Single requires exactly one RadioButtonList question in the template.
            Question rated = qn.Questions.Single(q => q.Templatequestion.Controlitem.Code == "RadioButtonList");
            rated.Answers.Add(new Answer { Templateanswer = rated.Templatequestion.Templateanswers.First() });
            qn.Note = "poznámka";
            QuestionnaireBll.Save(qn, "isor");

            Assert.True(Validation.IsValidQuestionnaire(idDocument, "CABranch"));
            // With the extra true argument, the same questionnaire is not valid.
            Assert.False(Validation.IsValidQuestionnaire(idDocument, "CABranch", true));
            Questionnaire stored = QuestionnaireBll.GetOrCreateForId(idDocument, "CABranch");
            Assert.Equal(qn.Idquestionnaire, stored.Idquestionnaire);
            Assert.Equal("poznámka", stored.Note);
            Assert.Equal("isor", QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qn.Idquestionnaire).ModifiedBy);
        }

        [Fact]
        public void Questionnaire_IrrelevantQuestionNeedsNoAnswer()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            Questionnaire qn = QuestionnaireBll.GetOrCreateForId(idDocument, "CAManagement");
            // Marking the question irrelevant is enough for the questionnaire to be valid without
            // an answer.
            qn.Questions.Single(q => q.Templatequestion.Controlitem.Code == "RadioButtonList").IsIrrelevant = true;
            QuestionnaireBll.Save(qn, "isor");

            Assert.True(Validation.IsValidQuestionnaire(idDocument, "CAManagement"));
        }
    }
}
