// Stand-in for DevExpress.Web.ASPxCallbackPanel.ASPxCallbackPanel: the client's PerformCallback(param) posts the page back and raises Callback with param; an enclosing popup is shown again.
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;
using DevExpress.Web.ASPxPanel;

namespace DevExpress.Web.ASPxCallbackPanel
{
    /// <summary>
    /// PerformCallback here posts back through __doPostBack, so the full page lifecycle runs; the
    /// DevExpress panel makes a callback that updates only its own content.
    /// </summary>
    [ParseChildren(true), PersistChildren(false)]
    public class ASPxCallbackPanel : ASPxWebControl, IPostBackEventHandler, INamingContainer
    {
        private ContentControlCollection<PanelContent> panelCollection;

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentControlCollection<PanelContent> PanelCollection
        {
            get
            {
                if (panelCollection == null)
                    panelCollection = new ContentControlCollection<PanelContent>(this);
                return panelCollection;
            }
        }

        public event CallbackEventHandlerBase Callback;

        protected virtual void OnCallback(CallbackEventArgsBase e)
        {
            if (Callback != null)
                Callback(this, e);
        }

        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            OnCallback(new CallbackEventArgsBase(eventArgument));
            for (Control c = Parent; c != null; c = c.Parent)
            {
                ASPxPopupControl.ASPxPopupControl popup = c as ASPxPopupControl.ASPxPopupControl;
                if (popup != null)
                {
                    popup.ShowAfterCallback();
                    break;
                }
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Makes the page write __doPostBack.
            Page.ClientScript.GetPostBackEventReference(this, string.Empty);
            RegisterStartupScript(string.Format("dxStub.callback({{id:'{0}',uid:{1},names:[{2},'{0}']}});",
                ClientID, DxScripts.Js(UniqueID), DxScripts.Js(ClientInstanceName)));
        }
    }
}
