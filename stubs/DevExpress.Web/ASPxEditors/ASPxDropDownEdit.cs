// Stand-in for DevExpress.Web.ASPxEditors.ASPxDropDownEdit: a text box with a button that opens a panel holding the DropDownWindowTemplate.
using System;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxEditors
{
    public class ASPxDropDownEdit : ASPxDropDownEditBase, INamingContainer
    {
        private readonly EditClientSideEvents clientSideEvents = new EditClientSideEvents();
        private Control dropDownWindow;

        [Browsable(false), PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(ASPxDropDownEdit))]
        public ITemplate DropDownWindowTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditClientSideEvents ClientSideEvents
        {
            get { return clientSideEvents; }
        }

        public virtual object DataSource { get; set; }

        protected override string DefaultCssClass
        {
            get { return "dxeButtonEdit"; }
        }

        /// <summary>The template is built in Init so that its controls load their view state and post data.</summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            dropDownWindow = new Control();
            Controls.Add(dropDownWindow);
            if (DropDownWindowTemplate != null)
                DropDownWindowTemplate.InstantiateIn(dropDownWindow);
        }

        protected override bool LoadPostValue(string posted)
        {
            return AllowUserInput && base.LoadPostValue(posted);
        }

        /// <summary>
        /// Writes a plain span holding a text input, a drop button and a div hidden with display
        /// none for the template; the real ASPxDropDownEdit renders its own themed nested markup
        /// and popup window, so CSS or client code that relies on that markup will not match here.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_W");
            writer.AddStyleAttribute("position", "relative");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "inline-block");
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
            AddEditAttributes(writer);
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "text");
            writer.AddAttribute(HtmlTextWriterAttribute.Value, Text);
            if (!AllowUserInput && !ReadOnly)
                writer.AddAttribute(HtmlTextWriterAttribute.ReadOnly, "readonly");
            writer.RenderBeginTag(HtmlTextWriterTag.Input);
            writer.RenderEndTag();
            if (IsDropDownEditable)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Type, "button");
                writer.AddAttribute(HtmlTextWriterAttribute.Value, "\u25BC");
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_B");
                writer.RenderBeginTag(HtmlTextWriterTag.Input);
                writer.RenderEndTag();
            }
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_DDD");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "10000");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#ffffff");
            writer.AddStyleAttribute("border", "1px solid #a0a0a0");
            writer.AddStyleAttribute("min-width", "100%");
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            RenderChildren(writer);
            writer.RenderEndTag();
            writer.RenderEndTag();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            RegisterStartupScript(string.Format("dxStub.dropDown({{id:'{0}',names:[{1},'{0}'],textChanged:{2},dropDown:{3}}});",
                ClientID, DxScripts.Js(ClientInstanceName), DxScripts.Js(clientSideEvents.TextChanged), DxScripts.Js(clientSideEvents.DropDown)));
        }
    }
}
