/*
 * Renders a read-only comparison table of yes/no values, one row per label, with a disabled
 * checkbox for the current value and one for the historical value. Add puts rows into a dictionary
 * kept in view state, so they survive postbacks. Render builds fresh checkboxes from that
 * dictionary each time. ForceCss overrides the current box's class for the instance it is called
 * on.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    [Serializable]
    public class HistoryCheckBoxList : WebControl, IHistoryControl
    {
        protected CheckBox cbActual;
        protected CheckBox cbHistory;

        public void Add(string Text, bool? ActualValue, bool? HistoryValue)
        {
            // Rows with both values null are dropped, and a repeated Text throws from
            // Dictionary.Add. The dictionary is assigned back because the getter hands out a new,
            // unsaved one when view state holds none.
            if (ActualValue != null || HistoryValue != null)
            {
                Dictionary<string, TwoValues<bool?>> My = Values;
                My.Add(Text, new TwoValues<bool?>(ActualValue, HistoryValue));
                Values = My;
            }
        }

        [Serializable]
        public class TwoValues<T>
        {
            public T Actual;
            public T History;
            public TwoValues(T A, T B)
            {
                Actual = A;
                History = B;
            }
        }

        private Dictionary<string, TwoValues<bool?>> Values
        {
            get
            {
                // Keyed by UniqueID, so several lists on one page keep separate rows.
                var tv = (Dictionary<string, TwoValues<bool?>>)ViewState[UniqueID];
                if (tv == null)
                {
                    tv = new Dictionary<string, TwoValues<bool?>>();
                }
                return tv;
            }
            set
            {
                ViewState[UniqueID] = value;
            }
        }

        private string _forcedCss = string.Empty;

        protected override void Render(HtmlTextWriter w)
        {
            w.Write("<table>");
            w.Write("<tr>");
            foreach (var x in Values)
            {
                var ActualBox = new CheckBox();
                var HistoryBox = new CheckBox();

                // Obsluha RO checkboxu
                ActualBox.Enabled = false;
                HistoryBox.Enabled = false;
                ActualBox.ToolTip = "Aktuální hodnota";
                HistoryBox.ToolTip = "Historická hodnota";

                // A null value shows as unchecked here, but the null checks below hide that box or
                // adjust its class.
                ActualBox.Checked = x.Value.Actual ?? false;
                HistoryBox.Checked = x.Value.History ?? false;

                // Equal values show only the current box, with the no-difference class. For Actual
                // true and History null, the values differ and both boxes get difference classes;
                // the null check then hides the history box, leaving one checked box with the
                // difference class.
                if (x.Value.Actual == x.Value.History)
                {
                    ActualBox.CssClass = "historytextbox_actual_no_difference";
                    HistoryBox.Visible = false;
                }
                else
                {
                    ActualBox.CssClass = "historytextbox_actual_difference";
                    HistoryBox.CssClass = "historytextbox_old_difference";
                }

                if (x.Value.Actual == null)
                {
                    ActualBox.Visible = false;
                }

                if (x.Value.History == null)
                {
                    ActualBox.CssClass = "historytextbox_actual_difference";
                    HistoryBox.Visible = false;
                }

                // The forced class replaces the current box's class, whichever rule set it; it is
                // a plain field, so it must be set again on each request.
                if (!string.IsNullOrEmpty(_forcedCss))
                {
                    ActualBox.CssClass = _forcedCss;
                }

                // Vypiseme labelguygana
                w.Write("<tr>");
                w.Write("<td>");
                w.Write(x.Key);
                w.Write("</td>");
                w.Write("<td>");
                ActualBox.RenderControl(w);
                w.Write("</td>");
                w.Write("<td>");
                HistoryBox.RenderControl(w);
                w.Write("</td>");
                w.Write("</tr>");
            }
            w.Write("</tr>");
            w.Write("</table>");
        }

        public void ForceCss(string forcedCss)
        {
            _forcedCss = forcedCss;
        }
    }
}
