<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Standard" %>
<%@ Register TagPrefix="ca" TagName="Questionnaire" Src="~/app/CreditAnalysis/Standard/Questionnaire.ascx" %>
<isor:Styles ID="cssCa" runat="server" />
<ca:Questionnaire ID="ucQN" runat="server" />
<asp:Panel ID="panButtonsLeft" runat="server">
<isor:IsorButton ID="btnShowInfoBlock" runat="server" />
<isor:IsorButton ID="btnShowXLSRequest" runat="server" OnClick="btnShowXLSRequest_Click" />
</asp:Panel>
<asp:Panel ID="panButtons" runat="server">
<isor:IsorButton ID="btnPrintBlock" runat="server" OnClick="btnPrintBlock_Click" />
<isor:IsorButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" />
<isor:IsorButton ID="btnRecompute" runat="server" OnClick="btnRecompute_Click" />
<isor:IsorButton ID="btnModify" runat="server" OnClick="btnModify_Click" />
<isor:IsorButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
<isor:IsorButton ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</asp:Panel>
