<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Test" %>
<%@ Register TagPrefix="dq" Namespace="NORSATIX.Isor.Dotazniky.Controls" Assembly="NORSATIX.Isor.Dotazniky.Controls" %>
<isor:Styles ID="cssCa" runat="server" />
<asp:UpdatePanel ID="up" runat="server">
    <ContentTemplate>
        <dq:QuestionnaireControl ID="qn" runat="server" TemplateQuestionnaireCode="CABranch" />
        <asp:Button ID="btn" runat="server" Text="Obnovit" OnClick="btn_Click" />
        <asp:Button ID="btnSave" runat="server" Text="Uložit" OnClick="btnSave_Click" />
    </ContentTemplate>
</asp:UpdatePanel>
