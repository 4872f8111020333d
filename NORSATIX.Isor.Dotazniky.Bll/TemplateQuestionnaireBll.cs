/*
 * Reads questionnaire templates. GetByCode finds a template header by its code and opens its own
 * connection. GetQuestions works on a DBLib passed in by the caller: it loads one template's
 * questions with their control type and offered answers in two queries, then attaches each answer
 * to its question through a dictionary keyed by question id.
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
    public static class TemplateQuestionnaireBll
    {
        public static Templatequestionnaire GetByCode(string code)
        {
            DBLib db = DatabaseConnections.GetConnectionDB();
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddString("CODE", code);
            DataTable dt = db.GetDataTable("SELECT * FROM DQ_TEMPLATEQUESTIONNAIRE WHERE CODE = @CODE", pc);
            // An unknown code returns null rather than throwing; if several rows share the code,
            // only the first is used.
            if (dt.Rows.Count == 0)
                return null;
            DataRow row = dt.Rows[0];
            return new Templatequestionnaire
            {
                Idtemplatequestionnaire = Convert.ToInt64(row["IDTEMPLATEQUESTIONNAIRE"]),
                Code = row["CODE"] as string,
                Title = row["TITLE"] as string
            };
        }

        /// <summary>
        /// Otazky sablony podle poradi, s typem prvku a nabizenymi odpovedmi.
        /// </summary>
        internal static Dictionary<long, Templatequestion> GetQuestions(DBLib db, long idTemplateQuestionnaire)
        {
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("IDTEMPLATEQUESTIONNAIRE", idTemplateQuestionnaire);
            // The inner join returns only questions that have a matching control item row; both
            // queries reuse the same parameter collection.
            DataTable questions = db.GetDataTable("SELECT TQ.*, CI.CODE AS CONTROLCODE FROM DQ_TEMPLATEQUESTION TQ JOIN DQ_CONTROLITEM CI ON CI.IDCONTROLITEM = TQ.IDCONTROLITEM WHERE TQ.IDTEMPLATEQUESTIONNAIRE = @IDTEMPLATEQUESTIONNAIRE ORDER BY TQ.QUESTIONINDEX", pc);
            // Answers are sorted by ANSWERINDEX across the whole template, so appending them in
            // row order leaves each question's list in answer order.
            DataTable answers = db.GetDataTable("SELECT TA.* FROM DQ_TEMPLATEANSWER TA JOIN DQ_TEMPLATEQUESTION TQ ON TQ.IDTEMPLATEQUESTION = TA.IDTEMPLATEQUESTION WHERE TQ.IDTEMPLATEQUESTIONNAIRE = @IDTEMPLATEQUESTIONNAIRE ORDER BY TA.ANSWERINDEX", pc);

            Dictionary<long, Templatequestion> result = new Dictionary<long, Templatequestion>();
            foreach (DataRow row in questions.Rows)
            {
                Templatequestion tq = new Templatequestion
                {
                    Idtemplatequestion = Convert.ToInt64(row["IDTEMPLATEQUESTION"]),
                    Idtemplatequestionnaire = idTemplateQuestionnaire,
                    Questionindex = Convert.ToInt32(row["QUESTIONINDEX"]),
                    Name = row["NAME"] as string,
                    Controlitem = new Controlitem { Idcontrolitem = Convert.ToInt64(row["IDCONTROLITEM"]), Code = row["CONTROLCODE"] as string },
                    Templateanswers = new List<Templateanswer>()
                };
                // Add throws on a repeated question id.
                result.Add(tq.Idtemplatequestion, tq);
            }
            foreach (DataRow row in answers.Rows)
            {
                // A null POINTS value stays null instead of becoming zero.
                Templateanswer ta = new Templateanswer
                {
                    Idtemplateanswer = Convert.ToInt64(row["IDTEMPLATEANSWER"]),
                    Idtemplatequestion = Convert.ToInt64(row["IDTEMPLATEQUESTION"]),
                    Answerindex = Convert.ToInt32(row["ANSWERINDEX"]),
                    Title = row["TITLE"] as string,
                    Points = row.IsNull("POINTS") ? (decimal?)null : Convert.ToDecimal(row["POINTS"])
                };
                // The lookup needs the answer's question to be in the first result. An answer with
                // IDTEMPLATEQUESTION 7 is appended to question 7's list; a key that is not there
                // throws KeyNotFoundException.
                result[ta.Idtemplatequestion].Templateanswers.Add(ta);
            }
            return result;
        }
    }
}
