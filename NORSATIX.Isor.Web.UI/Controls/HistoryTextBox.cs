/*
 * Shows a current text and, when it differs, a historical text under it, in two read-only text
 * boxes at full width. Both values live in view state under keys suffixed with ClientID. OnInit
 * creates the inner boxes with the TextMode set at that moment. Render picks the CSS classes,
 * fills the boxes and writes them out directly.
 */
using System;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls {
    public class HistoryTextBox : System.Web.UI.WebControls.WebControl, IHistoryControl {
        protected TextBox cbActual;
        protected TextBox tbHistory;
        /// <summary>
        /// Copied into both inner boxes in OnInit, so changes made after initialization do not
        /// reach them.
        /// </summary>
        public System.Web.UI.WebControls.TextBoxMode TextMode;
        public string ActualValue {
            get {
                // The key includes ClientID, so the stored value is found again only while the
                // control keeps the same ClientID.
                if (ViewState["ActualValue" + ClientID] != null) {
                    return ViewState["ActualValue" + ClientID].ToString();
                }
                return null;
            }
            set {
                ViewState.Add("ActualValue" + ClientID, value);
            }
        }
        public string HistoryValue {
            get {
                if (ViewState["HistoryValue" + ClientID] != null) {
                    return ViewState["HistoryValue" + ClientID].ToString();
                }
                return null;
            }
            set {
                ViewState.Add("HistoryValue" + ClientID, value);
            }
        }

        private string _forcedCss = string.Empty;

        public HistoryTextBox() : base() {
            Width = System.Web.UI.WebControls.Unit.Percentage(100);
        }

        protected override void OnInit(EventArgs e) {
            this.cbActual = new TextBox();
            this.cbActual.TextMode = this.TextMode;
            this.cbActual.ReadOnly = true;
            this.cbActual.ToolTip = "Aktuální hodnota";

            this.tbHistory = new TextBox();
            this.tbHistory.TextMode = this.TextMode;
            this.tbHistory.ReadOnly = true;
            this.tbHistory.ToolTip = "Historická hodnota";
        }

        protected override void Render(System.Web.UI.HtmlTextWriter w) {
            // Differing values get the difference class and equal ones the no-difference class. A
            // null history value always ends with the difference class, so even two null values
            // show as different.
            if (this.ActualValue != this.HistoryValue) {
                cbActual.CssClass = "historytextbox_actual_difference";
            } else {
                cbActual.CssClass = "historytextbox_actual_no_difference";
            }
            if (this.HistoryValue == null) {
                cbActual.CssClass = "historytextbox_actual_difference";
            }
            cbActual.Text = ActualValue;
            tbHistory.Text = HistoryValue;

            if (!string.IsNullOrEmpty(_forcedCss))
            {
                cbActual.CssClass = _forcedCss;
            }
            cbActual.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            cbActual.RenderControl(w);
            // The history box is written only when the strings differ, so a null history next to a
            // non-null current value renders an empty second box.
            if (this.ActualValue != this.HistoryValue) {
                tbHistory.CssClass = "historytextbox_old_difference";
                tbHistory.Width = System.Web.UI.WebControls.Unit.Percentage(100);
                tbHistory.RenderControl(w);
            }
        }

        public void ForceCss(string forcedCss)
        {
            _forcedCss = forcedCss;
        }
    }
}
