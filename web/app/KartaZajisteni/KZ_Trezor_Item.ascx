<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Trezor_Item" %>
    <asp:Literal ID="lTitle" runat="server" />
    <asp:Literal ID="lIDKZ" runat="server" />
    <asp:Literal ID="lPartner" runat="server" />
    <asp:Literal ID="lSegment" runat="server" />
    <asp:Literal ID="lDocCode" runat="server" />
    <asp:TextBox ID="tbIDKZ" runat="server" /><br />
    <asp:TextBox ID="tbPartner" runat="server" /><br />
    <asp:DropDownList ID="ddlPartner" runat="server" DataValueField="IdPartner" DataTextField="DisplayName" /><br />
    <asp:TextBox ID="tbSegment" runat="server" /><br />
    <asp:DropDownList ID="ddlSegment" runat="server" DataValueField="Key" DataTextField="Value" /><br />
    <asp:TextBox ID="tbDocCode" runat="server" /><br />
    <asp:Literal ID="lDescr" runat="server" />
    <asp:TextBox ID="tbDescr" runat="server" /><br />
    <asp:Literal ID="lAuthor" runat="server" />
    <asp:Literal ID="lApprove" runat="server" />
    <asp:TextBox ID="tbAuthor" runat="server" /><br />
    <asp:TextBox ID="tbApprove" runat="server" /><br />
    <asp:Button ID="btnSave" runat="server" Text="Save" CausesValidation="false" OnClick="btnSave_Click" />
    <asp:Button ID="btnChange" runat="server" Text="Change" CausesValidation="false" OnClick="btnChange_Click" />
    <asp:Button ID="btnContinue" runat="server" Text="Continue" CausesValidation="false" OnClick="btnContinue_Click" />
    <asp:Button ID="btnDelete" runat="server" Text="Delete" CausesValidation="false" OnClick="btnDelete_Click" />
    <asp:Button ID="btnSendNext" runat="server" Text="SendNext" CausesValidation="false" OnClick="btnSendNext_Click" />
    <asp:Button ID="btnSendBack" runat="server" Text="SendBack" CausesValidation="false" OnClick="btnSendBack_Click" />
    <asp:Button ID="btnComplete" runat="server" Text="Complete" CausesValidation="false" OnClick="btnComplete_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" OnClick="btnBack_Click" />
    <asp:Panel ID="pState" runat="server"></asp:Panel>
    <asp:Literal ID="lState" runat="server" />
    <asp:DataGrid ID="dgState" runat="server" AutoGenerateColumns="False" OnInit="dgState_Init" OnItemDataBound="dgState_ItemDataBound"><Columns><asp:TemplateColumn><ItemTemplate><asp:Literal ID="dglDocumentName" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:Literal ID="dglAuthor" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:Literal ID="dglDocumentState" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:Literal ID="dglCreationDate" runat="server" /></ItemTemplate></asp:TemplateColumn><asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="hlPDF" runat="server" /></ItemTemplate></asp:TemplateColumn></Columns></asp:DataGrid>
    <asp:Panel ID="pAttachment" runat="server"></asp:Panel>
    <asp:Literal ID="lAttachment" runat="server" />
    <asp:TextBox ID="tbAttachment" runat="server" /><br />
    <asp:Button ID="btnChangeAttachment" runat="server" Text="ChangeAttachment" CausesValidation="false" OnClick="btnChangeAttachment_Click" />
    <asp:FileUpload ID="fuAttachment" runat="server" /><br />
    <asp:Button ID="btnSaveAttachment" runat="server" Text="SaveAttachment" CausesValidation="false" OnClick="btnSaveAttachment_Click" />
    <asp:Button ID="btnCancelAttachment" runat="server" Text="CancelAttachment" CausesValidation="false" OnClick="btnCancelAttachment_Click" />
    <asp:Panel ID="pSelectNextUser" runat="server" CssClass="kz-popup" style="display: none">
        <asp:UpdatePanel ID="upSelectNextUser" runat="server" UpdateMode="Conditional"><ContentTemplate>
            <asp:DropDownList ID="ddlNextUser" runat="server" DataValueField="Id" DataTextField="Name" /><br />
            <asp:Button ID="btnSendNextOk" runat="server" Text="SendNextOk" CausesValidation="false" OnClick="btnSendNextOk_Click" />
        </ContentTemplate></asp:UpdatePanel>
        <asp:UpdateProgress ID="prSelectNextUser" runat="server"><ProgressTemplate>Čekejte, prosím...</ProgressTemplate></asp:UpdateProgress>
    </asp:Panel>
    <input type="button" id="dummyOk" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="exSelectNextUser" runat="server" TargetControlID="dummyOk" PopupControlID="pSelectNextUser" BackgroundCssClass="kz-popup-bg" />
