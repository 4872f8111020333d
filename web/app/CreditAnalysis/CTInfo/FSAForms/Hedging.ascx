<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms.Hedging" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblPrice" runat="server" />
<asp:Label ID="lblCurrencycode" runat="server" />
<asp:Label ID="lblEnding" runat="server" />
<isor:TextBoxExt ID="tbPrice" runat="server" />
<isor:TextBoxExt ID="tbCurrencycode" runat="server" />
<isor:TextBoxExt ID="tbEnding" runat="server" />
<asp:Label ID="lblCommentary" runat="server" />
<isor:MemoBoxExt ID="mbCommentary" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
