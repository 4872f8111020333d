/*
 * Finds, creates, loads and saves the questionnaire that belongs to a document and a template,
 * working directly on the DQ_QUESTIONNAIRE, DQ_QUESTION and DQ_ANSWER tables.
 * GetOrCreateForDocument resolves the template by code and looks up an existing questionnaire row.
 * If there is none, Create inserts one and copies the template's questions. Either way, Load reads
 * the questionnaire back and builds it with its questions and answers. Save later writes edits
 * back in one transaction by rewriting each question's answers, and
 * GetQuestionnaireAuditByIdQuestionnaire reads only the audit columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.DatabaseConnections;
using NORSATIX.Isor.Dotazniky.DAL;

namespace NORSATIX.Isor.Dotazniky.Bll
{
    /// <summary>
    /// Dotazniky dokumentu: jeden dotaznik na dokument a sablonu, zalozeny pri prvnim pristupu.
    /// </summary>
    public static class QuestionnaireBll
    {
        /// <summary>
        /// Dotaznik dokumentu CreditTool podle kodu sablony; neexistuje-li, zalozi se ze sablony.
        /// </summary>
        public static Questionnaire GetOrCreateForDocument(long idDocument, string templateCode)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            // An unknown template code throws ArgumentException before any questionnaire query
            // runs, so nothing is created.
            Templatequestionnaire template = TemplateQuestionnaireBll.GetByCode(templateCode);
            if (template == null)
                throw new ArgumentException("Unknown questionnaire template " + templateCode);

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("IDDOCUMENT", idDocument);
            pc.AddLong("IDTEMPLATEQUESTIONNAIRE", template.Idtemplatequestionnaire);
            object id = db.GetObject("SELECT IDQUESTIONNAIRE FROM DQ_QUESTIONNAIRE WHERE IDDOCUMENT = @IDDOCUMENT AND IDTEMPLATEQUESTIONNAIRE = @IDTEMPLATEQUESTIONNAIRE", pc);
            // No matching row comes back as null or DBNull; in that case a new questionnaire is
            // built from the template and its new id is used.
            if (id == null || id == DBNull.Value)
                id = Create(db, idDocument, template);
            // A questionnaire that was just created is also read back through Load, so callers
            // always get the same fully populated object.
            return Load(db, Convert.ToInt64(id));
        }

        /// <summary>
        /// Dotaznik dokumentu uverove analyzy podle kodu dotazniku (CABranch ...).
        /// </summary>
        public static Questionnaire GetOrCreateForId(long idDocument, string questionnaireCode)
        {
            // The questionnaire code is passed on unchanged as the template code.
            return GetOrCreateForDocument(idDocument, questionnaireCode);
        }

        /// <summary>
        /// Returns null when no questionnaire row exists. Null CREATED or MODIFIED columns become
        /// null dates, and null user columns become null strings through the "as string" casts.
        /// </summary>
        public static QuestionnaireAudit GetQuestionnaireAuditByIdQuestionnaire(long idQuestionnaire)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("IDQUESTIONNAIRE", idQuestionnaire);
            DataTable dt = db.GetDataTable("SELECT CREATED, CREATEDBY, MODIFIED, MODIFIEDBY FROM DQ_QUESTIONNAIRE WHERE IDQUESTIONNAIRE = @IDQUESTIONNAIRE", pc);
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return new QuestionnaireAudit
            {
                Created = row.IsNull("CREATED") ? (DateTime?)null : Convert.ToDateTime(row["CREATED"]),
                CreatedBy = row["CREATEDBY"] as string,
                Modified = row.IsNull("MODIFIED") ? (DateTime?)null : Convert.ToDateTime(row["MODIFIED"]),
                ModifiedBy = row["MODIFIEDBY"] as string
            };
        }

        /// <summary>
        /// Ulozi poznamku, relevanci otazek a odpovedi (odpovedi otazky se prepisi).
        /// </summary>
        public static void Save(Questionnaire questionnaire, string userName)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            // The header update, the relevance updates and all answer rewrites commit together;
            // any exception rolls everything back and is rethrown to the caller.
            db.BeginTransaction();
            try
            {
                ParameterCollection pc = new ParameterCollection(db);
                pc.AddLong("IDQUESTIONNAIRE", questionnaire.Idquestionnaire);
                pc.AddString("NOTE", questionnaire.Note);
                pc.AddString("MODIFIEDBY", userName);
                // MODIFIED is taken from the database clock (LOCALTIMESTAMP), not from the
                // application.
                db.ExecuteNonQuery("UPDATE DQ_QUESTIONNAIRE SET NOTE = @NOTE, MODIFIED = LOCALTIMESTAMP, MODIFIEDBY = @MODIFIEDBY WHERE IDQUESTIONNAIRE = @IDQUESTIONNAIRE", pc);
                foreach (Question question in questionnaire.Questions)
                {
                    pc = new ParameterCollection(db);
                    pc.AddLong("IDQUESTION", question.Idquestion);
                    pc.Add("ISIRRELEVANT", question.IsIrrelevant);
                    pc.AddString("IRRELEVANTCOMMENT", question.IrrelevantComment);
                    db.ExecuteNonQuery("UPDATE DQ_QUESTION SET ISIRRELEVANT = @ISIRRELEVANT, IRRELEVANTCOMMENT = @IRRELEVANTCOMMENT WHERE IDQUESTION = @IDQUESTION", pc);
                    pc = new ParameterCollection(db);
                    pc.AddLong("IDQUESTION", question.Idquestion);
                    // Answers are replaced, not merged: all rows for the question are deleted and
                    // the current list is inserted again. Answers removed from the list disappear,
                    // and surviving answers get new IDANSWER values on every save.
                    db.ExecuteNonQuery("DELETE FROM DQ_ANSWER WHERE IDQUESTION = @IDQUESTION", pc);
                    foreach (Answer answer in question.Answers)
                    {
                        pc = new ParameterCollection(db);
                        pc.AddLong("IDQUESTION", question.Idquestion);
                        // An answer without a Templateanswer is stored with a null
                        // IDTEMPLATEANSWER and carries only its comment value.
                        pc.AddLong("IDTEMPLATEANSWER", answer.Templateanswer == null ? (object)null : answer.Templateanswer.Idtemplateanswer);
                        pc.AddString("COMMENTVALUE", answer.Commentvalue);
                        db.ExecuteNonQuery("INSERT INTO DQ_ANSWER (IDQUESTION, IDTEMPLATEANSWER, COMMENTVALUE) VALUES (@IDQUESTION, @IDTEMPLATEANSWER, @COMMENTVALUE)", pc);
                    }
                }
                db.CommitTransaction();
            }
            catch
            {
                db.RollbackTransaction();
                throw;
            }
        }

        private static long Create(DBLib db, long idDocument, Templatequestionnaire template)
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("IDDOCUMENT", idDocument);
            pc.AddLong("IDTEMPLATEQUESTIONNAIRE", template.Idtemplatequestionnaire);
            pc.AddString("NAME", template.Title);
            // RETURNING IDQUESTIONNAIRE returns the new key in the same statement; the name is
            // copied from the template's Title.
            long id = db.GetLongResult("INSERT INTO DQ_QUESTIONNAIRE (IDDOCUMENT, IDTEMPLATEQUESTIONNAIRE, NAME, CREATED) VALUES (@IDDOCUMENT, @IDTEMPLATEQUESTIONNAIRE, @NAME, LOCALTIMESTAMP) RETURNING IDQUESTIONNAIRE", pc);
            pc = new ParameterCollection(db);
            pc.AddLong("IDQUESTIONNAIRE", id);
            pc.AddLong("IDTEMPLATEQUESTIONNAIRE", template.Idtemplatequestionnaire);
            // Copies every question of the template in one INSERT ... SELECT, each marked relevant
            // (ISIRRELEVANT 0). No answers are created, so a new questionnaire starts with empty
            // answer lists.
            db.ExecuteNonQuery("INSERT INTO DQ_QUESTION (IDQUESTIONNAIRE, IDTEMPLATEQUESTION, NAME, ISIRRELEVANT) SELECT @IDQUESTIONNAIRE, IDTEMPLATEQUESTION, NAME, 0 FROM DQ_TEMPLATEQUESTION WHERE IDTEMPLATEQUESTIONNAIRE = @IDTEMPLATEQUESTIONNAIRE", pc);
            return id;
        }

        private static Questionnaire Load(DBLib db, long idQuestionnaire)
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("IDQUESTIONNAIRE", idQuestionnaire);
            // Rows[0] assumes the row exists; the callers in this class pass only an id they have
            // just found or created.
            DataRow row = db.GetDataTable("SELECT * FROM DQ_QUESTIONNAIRE WHERE IDQUESTIONNAIRE = @IDQUESTIONNAIRE", pc).Rows[0];
            Questionnaire questionnaire = new Questionnaire
            {
                Idquestionnaire = idQuestionnaire,
                Idtemplatequestionnaire = Convert.ToInt64(row["IDTEMPLATEQUESTIONNAIRE"]),
                Iddocument = Convert.ToInt64(row["IDDOCUMENT"]),
                Name = row["NAME"] as string,
                Note = row["NOTE"] as string,
                Valuationdescription = row["VALUATIONDESCRIPTION"] as string,
                Questions = new List<Question>()
            };

            // Template questions are keyed by template question id. A DQ_QUESTION row pointing at
            // an id missing from this dictionary makes the indexer below throw
            // KeyNotFoundException.
            Dictionary<long, Templatequestion> templateQuestions = TemplateQuestionnaireBll.GetQuestions(db, questionnaire.Idtemplatequestionnaire);
            Dictionary<long, Question> questions = new Dictionary<long, Question>();
            // Reuses pc, which still holds only IDQUESTIONNAIRE. Ordering by IDQUESTION keeps the
            // questions in insertion order, i.e. the order Create copied them.
            foreach (DataRow q in db.GetDataTable("SELECT * FROM DQ_QUESTION WHERE IDQUESTIONNAIRE = @IDQUESTIONNAIRE ORDER BY IDQUESTION", pc).Rows)
            {
                Question question = new Question
                {
                    Idquestion = Convert.ToInt64(q["IDQUESTION"]),
                    Idquestionnaire = idQuestionnaire,
                    Name = q["NAME"] as string,
                    IsIrrelevant = !q.IsNull("ISIRRELEVANT") && Convert.ToBoolean(q["ISIRRELEVANT"]),
                    IrrelevantComment = q["IRRELEVANTCOMMENT"] as string,
                    Templatequestion = templateQuestions[Convert.ToInt64(q["IDTEMPLATEQUESTION"])],
                    Answers = new List<Answer>()
                };
                // The questions dictionary lets answers from the single joined query below be
                // attached without a nested lookup per question.
                questions.Add(question.Idquestion, question);
                questionnaire.Questions.Add(question);
            }
            // Loads the answers of all questions in one query. Ordering by IDANSWER keeps each
            // question's answers in the order Save inserted them.
            foreach (DataRow a in db.GetDataTable("SELECT A.* FROM DQ_ANSWER A JOIN DQ_QUESTION Q ON Q.IDQUESTION = A.IDQUESTION WHERE Q.IDQUESTIONNAIRE = @IDQUESTIONNAIRE ORDER BY A.IDANSWER", pc).Rows)
            {
                Question question = questions[Convert.ToInt64(a["IDQUESTION"])];
                // The stored template answer id is matched against the question's template
                // answers. An id that matches none of them leaves Templateanswer null.
                long? idTemplateAnswer = a.IsNull("IDTEMPLATEANSWER") ? (long?)null : Convert.ToInt64(a["IDTEMPLATEANSWER"]);
                question.Answers.Add(new Answer
                {
                    Idanswer = Convert.ToInt64(a["IDANSWER"]),
                    Idquestion = question.Idquestion,
                    Commentvalue = a["COMMENTVALUE"] as string,
                    Templateanswer = question.Templatequestion.Templateanswers.FirstOrDefault(x => x.Idtemplateanswer == idTemplateAnswer)
                });
            }
            return questionnaire;
        }
    }
}
