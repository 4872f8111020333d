<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Recommendation" %>
<isor:Styles ID="cssCa" runat="server" />
<asp:Label ID="lblRecommendation" runat="server" />
<isor:ExtendedTextBox ID="tbRecommendation" runat="server" />
<asp:Panel ID="panButtons" runat="server">
<isor:IsorButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" />
<isor:IsorButton ID="btnModify" runat="server" OnClick="btnModify_Click" />
<isor:IsorButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
<isor:IsorButton ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</asp:Panel>
