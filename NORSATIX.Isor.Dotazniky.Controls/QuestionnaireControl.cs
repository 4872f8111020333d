/*
 * Renders a document's questionnaire as server controls built in code and posts the entered values
 * back for saving. LoadData stores the document id in ViewState and loads or creates the
 * questionnaire, and on a later postback the Questionnaire property reloads it from that id.
 * ReloadControls names controls after each question id, and SaveData reads posted values by those
 * same ids, rebuilding the controls first if they are absent. TemplateQuestionnaireCode must be
 * set before loading, because both load paths pass it on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using cz.belletix.isor.Frame;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;

namespace NORSATIX.Isor.Dotazniky.Controls
{
    /// <summary>
    /// Vyplneni dotazniku dokumentu podle sablony: otazky s nabizenymi odpovedmi, komentare,
    /// priznak nerelevantnosti a poznamka. Prvky se skladaji v kodu (ReloadControls).
    /// </summary>
    public class QuestionnaireControl : UserControl
    {
        /// <summary>
        /// Kod sablony dotazniku (CABranch, CTRedFlags ...).
        /// </summary>
        public string TemplateQuestionnaireCode
        {
            get { return ViewState["TemplateQuestionnaireCode"] as string; }
            set { ViewState["TemplateQuestionnaireCode"] = value; }
        }

        public bool HideTitle
        {
            // Unset ViewState means false, so the title shows by default.
            get { return ViewState["HideTitle"] != null && (bool)ViewState["HideTitle"]; }
            set { ViewState["HideTitle"] = value; }
        }

        private long IdDocument
        {
            // Zero means no document has been loaded yet.
            get { return ViewState["IdDocument"] == null ? 0 : (long)ViewState["IdDocument"]; }
            set { ViewState["IdDocument"] = value; }
        }

        /// <summary>
        /// Cached only for the current request; it is not kept in ViewState.
        /// </summary>
        private Questionnaire questionnaire;

        /// <summary>
        /// Nacteny dotaznik (po LoadData, pri postbacku znovu nacteny podle dokumentu).
        /// </summary>
        public Questionnaire Questionnaire
        {
            get
            {
                if (questionnaire == null && IdDocument != 0)
                    questionnaire = QuestionnaireBll.GetOrCreateForDocument(IdDocument, TemplateQuestionnaireCode);
                return questionnaire;
            }
        }

        public void LoadData(long idDocument)
        {
            IdDocument = idDocument;
            // Always reloads, replacing any cached questionnaire.
            questionnaire = QuestionnaireBll.GetOrCreateForDocument(idDocument, TemplateQuestionnaireCode);
        }

        /// <summary>
        /// Sestavi prvky dotazniku z nacteneho dotazniku.
        /// </summary>
        public void ReloadControls()
        {
            // Clearing first keeps repeated calls from adding duplicate control ids.
            Controls.Clear();
            Questionnaire qn = Questionnaire;
            if (qn == null)
                return;

            if (!HideTitle)
                Controls.Add(new Label { ID = "lblTitle", Text = qn.Name, CssClass = "qn-title" });

            foreach (Question question in qn.Questions.OrderBy(x => x.Templatequestion.Questionindex))
            {
                // Ids use the question id: question 42 gives q42, ans42, com42, irr42 and irc42.
                Panel panel = new Panel { ID = "q" + question.Idquestion, CssClass = "qn-question" };
                Controls.Add(panel);
                panel.Controls.Add(new Label { Text = question.Templatequestion.Questionindex + ". " + question.Name, CssClass = "qn-question-name" });

                // Only the first stored answer is shown.
                Answer answer = question.Answers.FirstOrDefault();
                // Code TextBox gets only a comment box, RadioButtonList gets only the radio list,
                // and any other code gets both.
                string type = question.Templatequestion.Controlitem.Code;
                if (type != "TextBox")
                {
                    RadioButtonList list = new RadioButtonList { ID = "ans" + question.Idquestion };
                    foreach (Templateanswer ta in question.Templatequestion.Templateanswers)
                        list.Items.Add(new ListItem(ta.Title, ta.Idtemplateanswer.ToString()));
                    if (answer != null && answer.Templateanswer != null)
                        list.SelectedValue = answer.Templateanswer.Idtemplateanswer.ToString();
                    panel.Controls.Add(list);
                }
                if (type != "RadioButtonList")
                    panel.Controls.Add(new TextBox { ID = "com" + question.Idquestion, TextMode = TextBoxMode.MultiLine, Text = answer != null ? answer.Commentvalue : null });

                // Every question gets the N/A checkbox and its comment box, whatever its type.
                panel.Controls.Add(new CheckBox { ID = "irr" + question.Idquestion, Text = "N/A", Checked = question.IsIrrelevant });
                panel.Controls.Add(new TextBox { ID = "irc" + question.Idquestion, Text = question.IrrelevantComment });
            }
            Controls.Add(new TextBox { ID = "tbNote", TextMode = TextBoxMode.MultiLine, Text = qn.Note, CssClass = "qn-note" });
        }

        /// <summary>
        /// Prevezme odeslane hodnoty prvku a dotaznik ulozi.
        /// </summary>
        public void SaveData()
        {
            Questionnaire qn = Questionnaire;
            if (qn == null)
                return;
            // Without controls in the tree, FindControl finds nothing and every Posted value would
            // be null.
            if (FindControl("tbNote") == null)
                ReloadControls();

            foreach (Question question in qn.Questions)
            {
                string selected = Posted("ans" + question.Idquestion);
                string comment = Posted("com" + question.Idquestion);
                // An unchecked checkbox is not posted, so null means not irrelevant.
                question.IsIrrelevant = Posted("irr" + question.Idquestion) != null;
                question.IrrelevantComment = Posted("irc" + question.Idquestion);

                // The posted radio value is the answer id as text, so it is compared with each
                // offered answer's id string; no match leaves ta null.
                Templateanswer ta = question.Templatequestion.Templateanswers.FirstOrDefault(x => x.Idtemplateanswer.ToString() == selected);
                // Existing answers are replaced, so a question with neither a selection nor a
                // comment is saved with no answer.
                question.Answers = new List<Answer>();
                if (ta != null || !string.IsNullOrEmpty(comment))
                    question.Answers.Add(new Answer { Idquestion = question.Idquestion, Templateanswer = ta, Commentvalue = comment });
            }
            qn.Note = Posted("tbNote");
            // Saves under the current user's short name.
            QuestionnaireBll.Save(qn, UserIdentity.Current.ShortName);
        }

        /// <summary>
        /// Odeslana hodnota prvku (null, nebyl-li odeslan, napr. nezaskrtnuty CheckBox).
        /// </summary>
        private string Posted(string id)
        {
            Control control = FindControl(id);
            // Values are read by UniqueID, the name the browser posts, not by the short id.
            return control == null ? null : Request.Form[control.UniqueID];
        }
    }
}
