// Stand-in for DevExpress.Web.ASPxPopupControl.ASPxPopupControl: a hidden window (header, close button, optional modal background) that the client shows with Show() and hides with Hide().
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxPopupControl
{
    public class PopupControlContentControl : Control
    {
    }

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxPopupControl : ASPxWebControl, INamingContainer
    {
        private ContentControlCollection<PopupControlContentControl> contentCollection;
        private readonly AppearanceStyle headerStyle = new AppearanceStyle();
        private readonly AppearanceStyle contentStyle = new AppearanceStyle();
        private readonly AppearanceStyle modalBackgroundStyle = new AppearanceStyle();
        private readonly AppearanceStyle closeButtonStyle = new AppearanceStyle();
        private readonly ImageProperties closeButtonImage = new ImageProperties();
        private bool showAfterCallback;

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContentControlCollection<PopupControlContentControl> ContentCollection
        {
            get
            {
                if (contentCollection == null)
                    contentCollection = new ContentControlCollection<PopupControlContentControl>(this);
                return contentCollection;
            }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle HeaderStyle { get { return headerStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ContentStyle { get { return contentStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle ModalBackgroundStyle { get { return modalBackgroundStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public AppearanceStyle CloseButtonStyle { get { return closeButtonStyle; } }
        [PersistenceMode(PersistenceMode.InnerProperty)] public ImageProperties CloseButtonImage { get { return closeButtonImage; } }

        public string HeaderText
        {
            get { return (string)ViewState["HeaderText"] ?? string.Empty; }
            set { ViewState["HeaderText"] = value; }
        }

        [DefaultValue(true)]
        public bool ShowHeader
        {
            get { return ViewState["ShowHeader"] == null || (bool)ViewState["ShowHeader"]; }
            set { ViewState["ShowHeader"] = value; }
        }

        public bool Modal { get; set; }
        public CloseAction CloseAction { get; set; } = CloseAction.OuterMouseClick;
        public PopupAction PopupAction { get; set; } = PopupAction.LeftMouseClick;
        public string PopupElementID { get; set; }
        /// <summary>
        /// PopupHorizontalAlign and PopupVerticalAlign are only stored. Neither the stub's markup
        /// nor its startup script reads them. In DevExpress they place the window relative to the
        /// PopupElementID element.
        /// </summary>
        public PopupHorizontalAlign PopupHorizontalAlign { get; set; }
        public PopupVerticalAlign PopupVerticalAlign { get; set; }
        public ScrollBars ScrollBars { get; set; }
        /// <summary>
        /// AllowDragging, AllowResize, AutoUpdatePosition and EnableAnimation are stored but never
        /// read here, so this stub's window cannot be dragged or resized, is not repositioned and
        /// appears without animation. In DevExpress these turn on header dragging, a resize grip,
        /// automatic repositioning and show/hide animation.
        /// </summary>
        public bool AllowDragging { get; set; }
        public bool AllowResize { get; set; }
        public bool AutoUpdatePosition { get; set; }
        public bool EnableAnimation { get; set; }

        /// <summary>A callback panel inside the popup raised its Callback: the popup opens again after the postback.</summary>
        internal void ShowAfterCallback()
        {
            showAfterCallback = true;
        }

        private string PopupElementClientID
        {
            get
            {
                if (string.IsNullOrEmpty(PopupElementID))
                    return null;
                for (Control nc = NamingContainer; nc != null; nc = nc.NamingContainer)
                {
                    Control found = nc.FindControl(PopupElementID);
                    if (found != null)
                        return found.ClientID;
                    if (nc == Page)
                        break;
                }
                // TooltipContainer passes a client id already.
                return PopupElementID;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterStartupScript(string.Format("dxStub.popup({{id:'{0}',names:[{1},'{0}'],modal:{2},elem:{3},action:'{4}',close:'{5}',show:{6}}});",
                ClientID, DxScripts.Js(ClientInstanceName), Modal ? "true" : "false", DxScripts.Js(PopupElementClientID),
                PopupAction == PopupAction.MouseOver ? "over" : "click",
                CloseAction == CloseAction.MouseOut ? "out" : CloseAction == CloseAction.OuterMouseClick ? "outer" : "button",
                showAfterCallback ? "true" : "false"));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (Modal)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_bg");
                modalBackgroundStyle.AddTo(writer, "dxpcModalBackground");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "fixed");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "0");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "0");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
                writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "10000");
                if (modalBackgroundStyle.BackColor.IsEmpty)
                    writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#808080");
                writer.AddStyleAttribute("opacity", "0.6");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                writer.RenderEndTag();
            }

            AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "10001");
            writer.AddStyleAttribute("border", "1px solid #808080");
            if (ControlStyle.BackColor.IsEmpty)
                writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#ffffff");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);

            if (ShowHeader)
            {
                headerStyle.AddTo(writer, "dxpcHeader");
                writer.AddStyleAttribute(HtmlTextWriterStyle.Padding, "3px");
                writer.RenderBeginTag(HtmlTextWriterTag.Div);
                if (CloseAction == CloseAction.CloseButton)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_close");
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, "#");
                    closeButtonStyle.AddTo(writer, "dxpcCloseButton");
                    writer.AddStyleAttribute("float", "right");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    if (!string.IsNullOrEmpty(closeButtonImage.Url))
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveClientUrl(closeButtonImage.Url));
                        writer.AddAttribute(HtmlTextWriterAttribute.Alt, "X");
                        writer.RenderBeginTag(HtmlTextWriterTag.Img);
                        writer.RenderEndTag();
                    }
                    else
                        writer.Write("X");
                    writer.RenderEndTag();
                }
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_hdr");
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                writer.WriteEncodedText(HeaderText);
                writer.RenderEndTag();
                writer.RenderEndTag();
            }

            contentStyle.AddTo(writer, "dxpcContent");
            // Horizontal and Vertical both fall through to overflow:auto on both axes here,
            // whereas in DevExpress each of them gives a scroll bar on that one axis only.
            if (ScrollBars != ScrollBars.None)
                writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, ScrollBars == ScrollBars.Both ? "scroll" : "auto");
            if (!Height.IsEmpty && Height.Type == UnitType.Pixel)
                writer.AddStyleAttribute("max-height", Unit.Pixel((int)Height.Value - 30).ToString());
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();

            writer.RenderEndTag();
        }
    }
}
