<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard.LongTermFinancing" %>
<p><asp:Label ID="lblText1" runat="server" /></p>
<p><asp:Label ID="lblText2" runat="server" /></p>
<p><asp:Label ID="lblText3" runat="server" /></p>
<p><asp:Label ID="lblText4" runat="server" /></p>
<p><asp:Label ID="lblText5" runat="server" /></p>
<asp:UpdatePanel ID="upUpload" runat="server">
    <ContentTemplate>
        <isor:GridViewExtended ID="gvFiles" runat="server" AutoGenerateColumns="false" DataKeyNames="IdLongTermCashFlow"
            OnRowCommand="gvFiles_RowCommand" OnRowCreated="gvFiles_RowCreated">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><isor:ExtendedCheckBox ID="cbRemove" runat="server" CommandArgument='<%# Eval("IdLongTermCashFlow") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:TemplateField>
                    <ItemTemplate><isor:LinkButtonIsor ID="lbFileName" runat="server" CommandName="Download" CommandArgument='<%# Eval("IdLongTermCashFlow") %>' Text='<%# Eval("Filename") %>' /></ItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="FileSize" />
                <asp:BoundField DataField="CreatedBy" />
                <asp:BoundField DataField="DateCreated" />
                <asp:TemplateField>
                    <ItemTemplate><isor:ExtendedCheckBox ID="cbFinal" runat="server" CommandArgument='<%# Eval("IdLongTermCashFlow") %>' Checked='<%# Eval("IsFinalValue") %>' /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </isor:GridViewExtended>
        <table id="tblAdd" runat="server">
            <tr><td>
                <isor:ControlModeOverrider ID="cmo" runat="server">
                    <isor:ExtendedFileUpload ID="fuFile" runat="server" />
                    <isor:IsorButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
                    <isor:IsorButton ID="btnRemove" runat="server" OnClick="btnRemove_Click" />
                </isor:ControlModeOverrider>
            </td></tr>
        </table>
    </ContentTemplate>
    <Triggers><asp:PostBackTrigger ControlID="btnAdd" /></Triggers>
</asp:UpdatePanel>
