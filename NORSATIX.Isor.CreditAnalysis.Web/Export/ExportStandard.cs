/*
 * Builds an XML description of a credit analysis folder and turns it into HTML through an XSLT
 * stylesheet. GenerateHtml creates a "standard" root and calls CreateAnalysisHeader. It then adds
 * either every questionnaire in QN_TYPES followed by the recommendation and attachments, or just
 * one named questionnaire, before passing the document to ApplyXslt. CreateQuestionnaire appends
 * one "questionnaire" element holding its ordered questions, their answers and comments, and the
 * folder header note that matches the questionnaire code. The stylesheet path is resolved from the
 * current HTTP request when the object is built.
 */
using cz.belletix.db;
using cz.belletix.ISRCorporateBase;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;
using System.Linq;
using System.Web;
using System.Xml;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    public class ExportStandard : ExportBase
    {

        // code of template questionnaires	 
        public string[] QN_TYPES = { "CABranch", "CAProprietaryStructure", "CAManagement", "CACustomers", "CASuppliers", "CAFinInstitutions", "CAFinSituationActual", "CAFinSituationFuture" };
        /// <summary>
        /// Physical path of Standard.xslt, set once in the constructor and read by GenerateHtml for
        /// every export from this instance.
        /// </summary>
        protected string xsltTemplate;

        public ExportStandard()
        {
            // HttpContext.Current is null outside an ASP.NET request, so the object can only be
            // constructed while a request is being served.
            xsltTemplate = HttpContext.Current.Server.MapPath("~/app/CreditAnalysis/Export/xslt/Standard.xslt");
        }

        /// <summary>
        /// An empty or null qnOnly exports the whole analysis. Any other value is used as a single
        /// questionnaire code, and recommendation and attachments are left out.
        /// </summary>
        public string GenerateHtml(DBLib db, isrRcbAnalysisFolder folder, string qnOnly)
        {
            XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement root = doc.CreateElement("standard");
            doc.AppendChild(root);

            CreateAnalysisHeader(doc, root, db, folder);
                        
            if (string.IsNullOrEmpty(qnOnly))
            {                
                foreach (string t in QN_TYPES)
                {
                    CreateQuestionnaire(doc, root, folder, t, false);
                }


                // The header is loaded here for the recommendation, separately from the
                // per-questionnaire lookups inside CreateQuestionnaire.
                NORSATIX.Isor.CreditAnalysis.DAL.Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
                CreateRecommendation(doc, root, header);
                CreateAttachments(doc, root, folder);
            }
            else
            {
                CreateQuestionnaire(doc, root, folder, qnOnly, true);
            }

             return ApplyXslt(doc, xsltTemplate);
        }

        #region Private

        /// <summary>
        /// The "questionnaire" element is appended before any lookup, so a missing questionnaire or
        /// template still leaves an empty element in the output.
        /// </summary>
        public void CreateQuestionnaire(XmlDocument doc, XmlElement root, isrRcbAnalysisFolder folder, string qnName, bool single)
        {
            XmlElement qn = doc.CreateElement("questionnaire");
            root.AppendChild(qn);

            NORSATIX.Isor.Dotazniky.DAL.Questionnaire entity = QuestionnaireBll.GetOrCreateForId(folder.IdCAExtDoc, qnName);
            NORSATIX.Isor.Dotazniky.DAL.Templatequestionnaire tmplQn = TemplateQuestionnaireBll.GetByCode(qnName);




            // With no entity or no template, nothing more is written for this code, including the
            // header note further down.
            if (entity == null || tmplQn == null) return;

            XmlElement cmm = doc.CreateElement("single");
            qn.AppendChild(cmm);
            // The element is always present. It holds "single" for a one-questionnaire export and
            // is empty otherwise.
            cmm.InnerText = single ? "single" : "";

            cmm = doc.CreateElement("name");
            qn.AppendChild(cmm);
            cmm.InnerText = entity.Name;

            // Questions follow the template's Questionindex, and the text is prefixed with it;
            // index 3 with name "Debt" gives "3. Debt".
            foreach (Question q in entity.Questions.OrderBy(e=>e.Templatequestion.Questionindex))
            {
                XmlElement quest = doc.CreateElement("question");
                qn.AppendChild(quest);

                cmm = doc.CreateElement("text");
                quest.AppendChild(cmm);
                            cmm.InnerText = string.Format("{0}. {1}", q.Templatequestion.Questionindex, q.Name);       //pridame cislo indexu pred

                string type = q.Templatequestion.Controlitem.Code;
                bool haveAnswer = false;
                bool haveCommentary = false;

                if (q.IsIrrelevant)
                {
                    haveAnswer = true;
                }

                // Only the first answer of a question is read; any further answers are ignored.
                Answer answer = q.Answers.FirstOrDefault();
                if (answer != null)
                {
                    // The comment flag depends only on the answer's Commentvalue, even for an
                    // irrelevant question. Such a question whose answer has comment "x" gets a
                    // comment element filled with IrrelevantComment instead.
                    if (!string.IsNullOrEmpty(answer.Commentvalue))
                    {
                        haveCommentary = true;
                    }
                }

                if (!q.IsIrrelevant)
                {
                    // Only the three radio-style control codes count as answered; TextBox and
                    // every other control type never produce an answer element.
                    switch (type)
                    {
                        case "RadioButtonList":
                        case "RadioButtonListText":
                        case "TitRadekRBtnVertArea":
                            if (answer != null)
                            {
                                haveAnswer = true;
                            }
                            break;
                        case "TextBox":
                            break;
                        default:
                            break;
                    }
                }






                if (haveAnswer)
                {
                    cmm = doc.CreateElement("answer");
                    quest.AppendChild(cmm);

                    if (q.IsIrrelevant)
                    {
                        // An irrelevant question always shows the localized irrelevant text,
                        // whatever answer is stored.
                        cmm.InnerText = GetString("Export_QN_Irrelevant");
                    }
                    else if (answer != null)
                    {
                        cmm.InnerText = answer.Templateanswer.Title;
                    }
                }

                if (haveCommentary)
                {
                    cmm = doc.CreateElement("comment");
                    quest.AppendChild(cmm);

                    if (q.IsIrrelevant)
                    {
                        cmm.InnerText = q.IrrelevantComment;
                    }
                    else if (answer != null)
                    {
                        cmm.InnerText = answer.Commentvalue;
                    }
                }
            }

            // commentars
            NORSATIX.Isor.CreditAnalysis.DAL.Header header = AnalysisBll.GetAnalysisHeaderByDocumentId(folder.IdCAExtDoc);
            // Maps each known questionnaire code to its note on the header; an unknown code or a
            // missing header adds no note.
            if (header != null)
            {
                string comment = null;
                string commentText = GetString("Questionnaire_lblNoteTitle");
                switch (qnName)
                {
                    case "CABranch":
                        comment = header.BranchNote;
                        break;
                    case "CAProprietaryStructure":
                        comment = header.ProprietaryStructureNote;
                        break;
                    case "CAManagement":
                        comment = header.ManagementNote;
                        break;
                    case "CACustomers":
                        comment = header.CustomersNote;
                        break;
                    case "CASuppliers":
                        comment = header.SuppliersNote;
                        break;
                    case "CAFinInstitutions":
                        comment = header.FinancialInstitutionsNote;
                        break;
                    case "CAFinSituationActual":
                        comment = header.FinancialSituationActNote;
                        // Only the current financial situation uses the second note label; every
                        // other code keeps the default title.
                        commentText = GetString("Questionnaire_lblNoteTitle2");
                        break;
                    case "CAFinSituationFuture":
                        comment = header.FinancialSituationFtrNote;
                        break;
                    default:
                        break;
                }

                if (!string.IsNullOrEmpty(comment))
                {


                    // The note label and text are written after all questions, directly under the
                    // questionnaire element.
                    cmm = doc.CreateElement("commentText");
                    qn.AppendChild(cmm);
                    cmm.InnerText = commentText;

                    cmm = doc.CreateElement("commentValue");
                    qn.AppendChild(cmm);
                    cmm.InnerText = comment;


                }
            }
        }

        #endregion

    }
}
