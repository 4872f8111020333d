<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FIForms.Loan" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblCreditor" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbCreditor" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblProductType" runat="server" />
<asp:Label ID="lblProductTypeCompletion" runat="server" />
<isor:TextBoxExt ID="tbProductType" runat="server" />
<isor:TextBoxExt ID="tbProductTypeCompletion" runat="server" />
<asp:Label ID="lblActualLimit" runat="server" />
<asp:Label ID="lblActualPumping" runat="server" />
<asp:Label ID="lblAnnuity" runat="server" />
<asp:Label ID="lblCurrencyCode" runat="server" />
<asp:Label ID="lblMaturityOfCredit" runat="server" />
<isor:TextBoxExt ID="tbActualLimit" runat="server" />
<isor:TextBoxExt ID="tbActualPumping" runat="server" />
<isor:TextBoxExt ID="tbAnnuity" runat="server" />
<isor:TextBoxExt ID="tbCurrencyCode" runat="server" />
<isor:TextBoxExt ID="tbMaturityOfCredit" runat="server" />
<asp:Label ID="lblVyseSplatek" runat="server" />
<asp:Label ID="Label9" runat="server" />
<isor:TextBoxExt ID="tbVyseSplatek" runat="server" />
<isor:TextBoxExt ID="Textboxext9" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
