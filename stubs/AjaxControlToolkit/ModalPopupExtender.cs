// Stand-in for AjaxControlToolkit.ModalPopupExtender: shows the PopupControlID panel centred over a background when the target is clicked or Show() is called.
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    /// <summary>
    /// No client behavior is created here, so $find finds none, and there are no OK or Cancel
    /// controls; the toolkit's extender has both.
    /// </summary>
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
                "actStub.mpe({{popup:{0},target:{1},bg:{2},show:{3}}});",
                ClientScripts.Js(popup),
                ClientScripts.Js(ClientScripts.ResolveClientID(this, TargetControlID)),
                ClientScripts.Js(BackgroundCssClass),
                showState);
            ClientScripts.Register(this, "mpe_" + ClientID, script);
        }
    }
}
