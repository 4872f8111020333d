<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.Attachments" %>
<asp:UpdatePanel ID="upUpload" runat="server">
    <ContentTemplate>
        <asp:DataGrid ID="DataGrid_AnalysisDocuments" runat="server" AutoGenerateColumns="false" OnItemDataBound="DataGrid_AnalysisDocuments_ItemDataBound">
            <Columns>
                <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="CheckBox_Select" runat="server" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="IDUSDOC" />
                <asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="HyperLink_USDocFile" runat="server" /></ItemTemplate></asp:TemplateColumn>
                <asp:BoundColumn DataField="FILESIZE" />
                <asp:BoundColumn DataField="CREATEDBY" />
                <asp:BoundColumn DataField="CREATEDAT" />
                <asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="CheckBox_Include" runat="server" /></ItemTemplate></asp:TemplateColumn>
            </Columns>
        </asp:DataGrid>
        <asp:FileUpload ID="FileUpload_AnalysisDoc" runat="server" />
        <isor:IsorButton ID="ImageButton_NewAnalysisDoc" runat="server" OnCommand="ImageButton_NewAnalysisDoc_Click" />
        <isor:IsorButton ID="ImageButton_RemoveAnalysisDoc" runat="server" CommandArgument="Analysis" OnCommand="ImageButton_RemoveUSDoc_Click" />
    </ContentTemplate>
    <Triggers><asp:PostBackTrigger ControlID="ImageButton_NewAnalysisDoc" /></Triggers>
</asp:UpdatePanel>
