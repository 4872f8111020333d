/*
 * Draws one analysis questionnaire as a 400 by 300 line chart. Each relevant question, in template
 * order, gives one point: the chosen answer's points, or its answer index when it has no points.
 * Points for commented questions are filled, and the rest are outlined. The vertical scale is the
 * highest value any template answer offers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NORSATIX.Isor.CreditAnalysis.Bll;
using NORSATIX.Isor.CreditAnalysis.Web.App.CreditAnalysis;
using NORSATIX.Isor.Dotazniky.Bll;
using NORSATIX.Isor.Dotazniky.DAL;

namespace NORSATIX.Isor.CreditAnalysis.Web.Controls.Common
{
    /// <summary>
    /// Graf dotazniku analyzy: pro kazdou otazku hodnota zvolene odpovedi (body odpovedi, jinak
    /// jeji poradi), body s komentarem jsou vyplnene; nerelevantni otazky se vynechavaji.
    /// </summary>
    public static class Charts
    {
        private const int Width = 400, Height = 300, Margin = 30;
        // libgdiplus (Mono) sets up its fonts badly when two requests draw text at once for the first time
        private static readonly object drawing = new object();

        /// <param name="idDocument">dokument uverove analyzy</param>
        /// <param name="type">index do Validation.QN_TYPES</param>
        public static Image GenerateChart(long idDocument, int type)
        {
            Questionnaire qn = QuestionnaireBll.GetOrCreateForId(idDocument, Validation.QN_TYPES[type]);
            List<AnswerInfo> answers = new List<AnswerInfo>();
            // Questions without an answer tied to a template answer are skipped, so the numbers
            // under the axis count plotted points, not question indexes.
            foreach (Question q in qn.Questions.Where(x => !x.IsIrrelevant).OrderBy(x => x.Templatequestion.Questionindex))
            {
                Answer a = q.Answers.FirstOrDefault(x => x.Templateanswer != null);
                if (a == null)
                    continue;
                // HasComment looks at every answer of the question, not only the chosen one.
                answers.Add(new AnswerInfo
                {
                    Value = a.Templateanswer.Points.HasValue ? (int)a.Templateanswer.Points.Value : a.Templateanswer.Answerindex,
                    HasComment = q.Answers.Any(x => !string.IsNullOrEmpty(x.Commentvalue))
                });
            }

            Bitmap bmp = new Bitmap(Width, Height);
            // One lock shared by all requests serializes the drawing; the bitmap is created
            // outside the lock and returned to the caller, who must dispose it.
            lock (drawing)
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.White);
                g.DrawString(qn.Name ?? Validation.QN_TYPES[type], font, Brushes.Black, 4, 4);
                g.DrawLine(Pens.Black, Margin, Height - Margin, Width - 10, Height - Margin);
                g.DrawLine(Pens.Black, Margin, Margin, Margin, Height - Margin);

                // meritko: nejvyssi body nabizenych odpovedi sablony, ne nejvyssi zvolena odpoved
                int max = Math.Max(1, qn.Questions.SelectMany(x => x.Templatequestion.Templateanswers)
                    .Select(x => x.Points.HasValue ? (int)x.Points.Value : x.Answerindex).DefaultIfEmpty(0).Max());
                // With 7 points the step is (400 - 30 - 20) / 7 = 50, so x runs 55, 105, ... 355.
                // The Math.Max here keeps an empty list from dividing by zero, and max is at least
                // 1 for the same reason.
                int step = (Width - Margin - 20) / Math.Max(1, answers.Count);
                for (int i = 0; i < answers.Count; i++)
                {
                    int x = Margin + step / 2 + i * step;
                    // Multiplying before dividing keeps integer precision: value 3 with max 5
                    // gives 270 - 240 * 3 / 5 = 126.
                    int y = Height - Margin - (Height - 2 * Margin) * answers[i].Value / max;
                    answers[i].Point = new Point(x, y);
                    g.DrawString((i + 1).ToString(), font, Brushes.Black, x - 4, Height - Margin + 4);
                }
                // DrawLines needs at least two points, so a single answer is drawn only as its
                // marker.
                if (answers.Count > 1)
                    g.DrawLines(new Pen(Color.SteelBlue, 2), answers.Select(x => x.Point).ToArray());
                foreach (AnswerInfo a in answers)
                {
                    Rectangle r = new Rectangle(a.Point.X - 4, a.Point.Y - 4, 8, 8);
                    if (a.HasComment)
                        g.FillEllipse(Brushes.SteelBlue, r);
                    else
                        g.DrawEllipse(Pens.SteelBlue, r);
                }
            }
            return bmp;
        }
    }
}
