<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms.SpolupracBanka" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblBanka" runat="server" />
<asp:Label ID="lblObrat" runat="server" />
<isor:TextBoxExt ID="tbBanka" runat="server" />
<isor:TextBoxExt ID="tbObrat" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
