/*
 * Integration tests of the credit-analysis layer against a live database. Most tests start from a
 * fresh document from AnalysisTests.NewDocumentId, write through the Bll save methods and read the
 * values back through separate getters, so each assertion checks stored state rather than the
 * object in memory. Cash flows with uploaded files, the questionnaire validity rules and the
 * questionnaire part of the standard export are covered. The export test instead uses a fixed
 * folder read through the "DB" connection string.
 */
using System.Configuration;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using cz.belletix.db;
using cz.belletix.ISRCorporateBase;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.DAL;
using NORSATIX.Isor.CreditAnalysis.Web.Export;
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
            // Opening the analysis gives the document the header that the short-term cash flow is
            // checked against at the end of this block.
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

            // "plan" is four bytes in UTF-8, so the FileSize of 4 below shows that the stored size
            // is the byte length of the uploaded data.
            byte[] data = Encoding.UTF8.GetBytes("plan");
            AnalysisEventBll.CreateLongTermCashFlow(data, "plan.xlsx", idDocument, 1);
            LongTermCashFlow ltf = AnalysisBll.GetLongTermCashFlowByDocumentId(idDocument).Single();
            Assert.Equal(4, ltf.FileSize);
            Assert.False(ltf.IsFinalValue);
            // IsFinal is set on the loaded object, but the assertion reads IsFinalValue from a
            // fresh load by id, so it proves the flag went through SaveLongTermCashFlow.
            ltf.IsFinal = true;
            AnalysisEventBll.SaveLongTermCashFlow(ltf, 1);
            Assert.True(AnalysisBll.GetLongTermCashFlowById(ltf.IdLongTermCashFlow).IsFinalValue);
            Assert.Equal(data, AnalysisBll.GetLongTermCashFlowFile(ltf.IdLongTermCashFlow));

            // Only one long-term cash flow was created, so removing it must leave the document's
            // list empty.
            AnalysisEventBll.RemoveLongTermCashFlow(ltf.IdLongTermCashFlow, 1);
            Assert.Empty(AnalysisBll.GetLongTermCashFlowByDocumentId(idDocument));
        }

        [Fact]
        public void Questionnaire_ValidOnceEveryQuestionAnswered()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            // The first call creates the questionnaire for this document and template code. The
            // second call below must return the same Idquestionnaire rather than a new one.
            Questionnaire qn = QuestionnaireBll.GetOrCreateForId(idDocument, "CABranch");
            Assert.Equal("Odvětví", qn.Name);
            // A newly created questionnaire has no answers, so it is not valid yet.
            Assert.False(Validation.IsValidQuestionnaire(idDocument, "CABranch"));

            // Single() expects exactly one RadioButtonList question in the CABranch template.
            // Giving it the template's first answer and adding a note is enough to pass the
            // default check.
            Question rated = qn.Questions.Single(q => q.Templatequestion.Controlitem.Code == "RadioButtonList");
            rated.Answers.Add(new Answer { Templateanswer = rated.Templatequestion.Templateanswers.First() });
            qn.Note = "poznámka";
            QuestionnaireBll.Save(qn, "isor");

            Assert.True(Validation.IsValidQuestionnaire(idDocument, "CABranch"));
            // With true as the third argument, the same stored questionnaire fails validation, so
            // the two modes give different results for this data.
            Assert.False(Validation.IsValidQuestionnaire(idDocument, "CABranch", true));
            Questionnaire stored = QuestionnaireBll.GetOrCreateForId(idDocument, "CABranch");
            Assert.Equal(qn.Idquestionnaire, stored.Idquestionnaire);
            Assert.Equal("poznámka", stored.Note);
            // The user name passed to Save is what the audit record holds as ModifiedBy.
            Assert.Equal("isor", QuestionnaireBll.GetQuestionnaireAuditByIdQuestionnaire(qn.Idquestionnaire).ModifiedBy);
        }

        [Fact]
        public void Export_QuestionnaireNoteWrittenOnce()
        {
            // This test uses folder 1002 from seeded data rather than a new document, so it
            // depends on that folder and its analysis existing.
            DBLib db = DBLib.CreateDBLib("", "", ConfigurationManager.ConnectionStrings["DB"].ConnectionString);
            isrRcbAnalysisFolder folder = new isrRcbAnalysisFolder(db, db, 1002);
            Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
            // The note is stored on the analysis header, not on the questionnaire, and the export
            // has to pick it up from there.
            header.BranchNote = "poznámka";
            AnalysisEventBll.SaveHeader(header, 1);

            // the constructor maps the XSLT template's path, which needs a web request; the questionnaire part does not use it
            ExportStandard export = (ExportStandard)FormatterServices.GetUninitializedObject(typeof(ExportStandard));
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("standard");
            export.CreateQuestionnaire(doc, root, folder, "CABranch", false);

            // Two question elements but exactly one commentValue: the header's note is written
            // once for the questionnaire, not once per question.
            Assert.Equal(2, root.SelectNodes("questionnaire/question").Count);
            Assert.Equal(1, root.SelectNodes("questionnaire/commentValue").Count);
        }

        [Fact]
        public void Questionnaire_IrrelevantQuestionNeedsNoAnswer()
        {
            long idDocument = AnalysisTests.NewDocumentId();
            Questionnaire qn = QuestionnaireBll.GetOrCreateForId(idDocument, "CAManagement");
            // The one RadioButtonList question is marked irrelevant and gets no answer and no
            // note. The CAManagement questionnaire must still validate.
            qn.Questions.Single(q => q.Templatequestion.Controlitem.Code == "RadioButtonList").IsIrrelevant = true;
            QuestionnaireBll.Save(qn, "isor");

            Assert.True(Validation.IsValidQuestionnaire(idDocument, "CAManagement"));
        }
    }
}
