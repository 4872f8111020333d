<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.Standard.Questionnaire" %>
<%@ Register TagPrefix="ca" TagName="Attachments" Src="~/app/CreditAnalysis/Attachments.ascx" %>
<%@ Register TagPrefix="ca" TagName="LongTermFinancing" Src="~/app/CreditAnalysis/Standard/LongTermFinancing.ascx" %>
<%@ Register TagPrefix="dq" Namespace="NORSATIX.Isor.Dotazniky.Controls" Assembly="NORSATIX.Isor.Dotazniky.Controls" %>
<%@ Register TagPrefix="ca" TagName="ShortTermFinancing" Src="~/app/CreditAnalysis/Standard/ShortTermFinancing.ascx" %>
<div ID="tabBranch" runat="server"></div>
<isor:LinkButtonIsor ID="lbBranch" runat="server" OnClick="lbBranch_Click" />
<div ID="tabProperitaryStructure" runat="server"></div>
<isor:LinkButtonIsor ID="lbProperitaryStructure" runat="server" OnClick="lbProperitaryStructure_Click" />
<div ID="tabManagement" runat="server"></div>
<isor:LinkButtonIsor ID="lbManagement" runat="server" OnClick="lbManagement_Click" />
<div ID="tabCustomers" runat="server"></div>
<isor:LinkButtonIsor ID="lbCustomers" runat="server" OnClick="lbCustomers_Click" />
<div ID="tabSuppliers" runat="server"></div>
<isor:LinkButtonIsor ID="lbSuppliers" runat="server" OnClick="lbSuppliers_Click" />
<div ID="tabFinancialInstitutions" runat="server"></div>
<isor:LinkButtonIsor ID="lbFinancialInstitutions" runat="server" OnClick="lbFinancialInstitutions_Click" />
<div ID="tabFinancialSituationActual" runat="server"></div>
<isor:LinkButtonIsor ID="lbFinancialSituationActual" runat="server" OnClick="lbFinancialSituationActual_Click" />
<div ID="tabFinacialSituationFuture" runat="server"></div>
<isor:LinkButtonIsor ID="lbFinacialSituationFuture" runat="server" OnClick="lbFinacialSituationFuture_Click" />
<div ID="tabAttachments" runat="server"></div>
<isor:LinkButtonIsor ID="lbAttachments" runat="server" OnClick="lbAttachments_Click" />
<div ID="tcQN" runat="server"></div>
<div ID="tabQuestionnaire" runat="server"></div>
<isor:LinkButtonIsor ID="lbQuestionnaire" runat="server" OnClick="lbQuestionnaire_Click" />
<div ID="tabShortTermFinancing" runat="server"></div>
<isor:LinkButtonIsor ID="lblShortTermFinancing" runat="server" OnClick="lblShortTermFinancing_Click" />
<div ID="tabLongTermFinancing" runat="server"></div>
<isor:LinkButtonIsor ID="lblLongTermFinancing" runat="server" OnClick="lblLongTermFinancing_Click" />
<asp:Panel ID="panQuestionnaire" runat="server">
<asp:Panel ID="panFSAHeader" runat="server">
<asp:Label ID="lblFSAHeaderTitle" runat="server" />
<asp:Label ID="lblFSAEvaluation" runat="server" />
<asp:Label ID="lblFSAEvaluationHistory" runat="server" />
<isor:ExtendedDatePicker ID="dpFSAEvaluationHistory" runat="server" />
<asp:Label ID="lblFSAEvaluationActual" runat="server" />
<isor:ExtendedDatePicker ID="dpFSAEvaluationActual" runat="server" />
</asp:Panel>
<dq:QuestionnaireControl ID="qn" runat="server" />
<asp:Label ID="lblNoteTitle" runat="server" />
<asp:Label ID="lblNoteTitle2" runat="server" />
<isor:ExtendedTextBox ID="tbNote" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnSaveQuestionnaire" runat="server" OnClick="btn_Click" style="display:none" />
</asp:Panel>
<asp:Panel ID="panShortTermFinancing" runat="server">
<ca:ShortTermFinancing ID="ucSTF" runat="server" />
</asp:Panel>
<asp:Panel ID="panLongTermFinancing" runat="server">
<ca:LongTermFinancing ID="ucLTF" runat="server" />
</asp:Panel>
<asp:Panel ID="panAttachments" runat="server">
<ca:Attachments ID="ucATT" runat="server" />
</asp:Panel>
