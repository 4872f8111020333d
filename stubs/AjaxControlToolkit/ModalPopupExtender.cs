// Stand-in for AjaxControlToolkit.ModalPopupExtender: shows the PopupControlID panel centred over a background when the target is clicked or Show() is called.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ModalPopupExtender : Control
    {
        /// <summary>1 = Show() was called in this request, 0 = Hide(), -1 = neither.</summary>
        private int showState = -1;

        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"]; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string PopupControlID
        {
            get { return (string)ViewState["PopupControlID"]; }
            set { ViewState["PopupControlID"] = value; }
        }

        public string BackgroundCssClass
        {
            get { return (string)ViewState["BackgroundCssClass"]; }
            set { ViewState["BackgroundCssClass"] = value; }
        }

        public string OkControlID
        {
            get { return (string)ViewState["OkControlID"]; }
            set { ViewState["OkControlID"] = value; }
        }

        public string CancelControlID
        {
            get { return (string)ViewState["CancelControlID"]; }
            set { ViewState["CancelControlID"] = value; }
        }

        public string OnOkScript
        {
            get { return (string)ViewState["OnOkScript"]; }
            set { ViewState["OnOkScript"] = value; }
        }

        public string OnCancelScript
        {
            get { return (string)ViewState["OnCancelScript"]; }
            set { ViewState["OnCancelScript"] = value; }
        }

        public bool DropShadow
        {
            get { return ViewState["DropShadow"] != null && (bool)ViewState["DropShadow"]; }
            set { ViewState["DropShadow"] = value; }
        }

        public void Show()
        {
            showState = 1;
        }

        public void Hide()
        {
            showState = 0;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string popup = ClientScripts.ResolveClientID(this, PopupControlID);
            string script = string.Format(
                "actStub.mpe({{popup:{0},target:{1},ok:{2},cancel:{3},bg:{4},onOk:{5},onCancel:{6},shadow:{7},show:{8}}});",
                ClientScripts.Js(popup),
                ClientScripts.Js(ClientScripts.ResolveClientID(this, TargetControlID)),
                ClientScripts.Js(ClientScripts.ResolveClientID(this, OkControlID)),
                ClientScripts.Js(ClientScripts.ResolveClientID(this, CancelControlID)),
                ClientScripts.Js(BackgroundCssClass),
                ClientScripts.Js(OnOkScript),
                ClientScripts.Js(OnCancelScript),
                DropShadow ? "true" : "false",
                showState);
            ClientScripts.Register(this, "mpe_" + ClientID, script);
        }
    }
}
