// Stand-in for AjaxControlToolkit.CalendarExtender: a plain-JavaScript month calendar that writes the picked date into the target text box in Format.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class CalendarExtender : Control
    {
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"]; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string PopupButtonID
        {
            get { return (string)ViewState["PopupButtonID"]; }
            set { ViewState["PopupButtonID"] = value; }
        }

        /// <summary>.NET date format of the text written into the target (d, dd, M, MM, yy, yyyy); "d" is the culture's short date.</summary>
        public string Format
        {
            get { return (string)ViewState["Format"] ?? "d"; }
            set { ViewState["Format"] = value; }
        }

        public bool Enabled
        {
            get { return ViewState["Enabled"] == null || (bool)ViewState["Enabled"]; }
            set { ViewState["Enabled"] = value; }
        }

        /// <summary>Name of the client function called as f(sender, args) after a date is picked; sender.get_selectedDate() gives it.</summary>
        public string OnClientDateSelectionChanged
        {
            get { return (string)ViewState["OnClientDateSelectionChanged"]; }
            set { ViewState["OnClientDateSelectionChanged"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (!Enabled)
                return;
            string format = Format;
            if (format == "d")
                format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            string script = string.Format(
                "actStub.cal({{target:{0},button:{1},format:{2},changed:{3}}});",
                ClientScripts.Js(ClientScripts.ResolveClientID(this, TargetControlID)),
                ClientScripts.Js(ClientScripts.ResolveClientID(this, PopupButtonID)),
                ClientScripts.Js(format),
                ClientScripts.Js(string.IsNullOrEmpty(OnClientDateSelectionChanged) ? null : OnClientDateSelectionChanged));
            ClientScripts.Register(this, "cal_" + ClientID, script);
        }
    }
}
