<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms.ZavNeuvedVRozv" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblProtistrana" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbProtistrana" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblCastka" runat="server" />
<asp:Label ID="lblMena" runat="server" />
<isor:TextBoxExt ID="tbCastka" runat="server" />
<isor:TextBoxExt ID="tbMena" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
