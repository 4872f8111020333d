/*
 * Extension helpers for filling the cells of a Word table. Each helper finds a cell by row and
 * column index and acts on that cell's first paragraph, so the cell must already hold at least one
 * paragraph. The text helpers pass strings through GetStringOrEmpty, so null text appends an empty
 * string instead of failing.
 */
using System.Linq;
using Novacode;

namespace NORSATIX.Isor.CreditAnalysis.Web.Export
{
    internal static class DocXExt
    {
        public static void SetAlignment(this Table table, int row, int col, Alignment al)
        {
            table.Rows[row].Cells[col].Paragraphs[0].Alignment = al;
        }

        public static void AppendText(this Table table, int row, int col, string text)
        {
            table.Rows[row].Cells[col].Paragraphs[0].Append(text.GetStringOrEmpty());
        }

        public static void AppendTextBold(this Table table, int row, int col, string text)
        {
            // Bold applies to the text just appended, not to earlier text in the paragraph.
            table.Rows[row].Cells[col].Paragraphs[0].Append(text.GetStringOrEmpty()).Bold();
        }

        public static void AppendTextForRow(this Table table, int row, int startCol, params string[] text)
        {
            // text[i] goes to column startCol + i; for example, startCol 1 with three strings
            // fills columns 1, 2 and 3.
            for (int i = 0; i < text.Length; i++)
            {
                table.Rows[row].Cells[startCol + i].Paragraphs[0].Append(text[i].GetStringOrEmpty());
            }
        }

        public static void AppendPicture(this Table table, int row, int col, Picture pic)
        {
            table.Rows[row].Cells[col].Paragraphs[0].AppendPicture(pic);
        }

        public static string GetStringOrEmpty(this string val)
        {
            return val == null ? string.Empty : val;
        }

        public static void SetBold(this Table table, int row, int col)
        {
            table.Rows[row].Cells[col].Paragraphs[0].Bold();
        }

        public static void MergeCells(this Table table, int row, int start, int end)
        {
            table.Rows[row].MergeCells(start, end);
        }
    }
}
