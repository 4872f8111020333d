<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms.ZavPoSplKeSt" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblInstituce" runat="server" />
<isor:TextBoxExt ID="tbInstituce" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
