using System.Linq;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Bll
{
    /// <summary>
    /// Úplnost dotazníků standardní analýzy.
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Kódy osmi dotazníků standardní analýzy, v pořadí grafů a exportu.
        /// </summary>
        public static readonly string[] QN_TYPES = { "CABranch", "CAProprietaryStructure", "CAManagement", "CACustomers", "CASuppliers",
                                                     "CAFinInstitutions", "CAFinSituationActual", "CAFinSituationFuture" };

        public static bool IsValidQuestionnaire(long idDocument, string questionnaireCode)
        {
            return IsValidQuestionnaire(idDocument, questionnaireCode, false);
        }

        /// <summary>
        /// Dotazník je úplný, má-li každá otázka odpověď nebo je označena jako nerelevantní.
        /// Otázky s volným textem (TextBox) vyžadují text jen s withComments.
        /// </summary>
        public static bool IsValidQuestionnaire(long idDocument, string questionnaireCode, bool withComments)
        {
            Questionnaire questionnaire = QuestionnaireBll.GetOrCreateForId(idDocument, questionnaireCode);
            return questionnaire.Questions.All(q => q.IsIrrelevant
                || (q.Templatequestion.Controlitem.Code == "TextBox"
                    ? !withComments || q.Answers.Any(a => !string.IsNullOrEmpty(a.Commentvalue))
                    : q.Answers.Any(a => a.Templateanswer != null)));
        }
    }
}
