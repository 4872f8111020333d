<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms.Zaruky" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lbl" runat="server" />
<asp:Label ID="lblNazevRucitelRuceny" runat="server" />
<asp:Label ID="lblIcRcRucitelRuceny" runat="server" />
<isor:TextBoxExt ID="tbNazevRucitelRuceny" runat="server" />
<isor:TextBoxExt ID="tbIcRcRucitelRuceny" runat="server" />
<asp:Label ID="Label2" runat="server" />
<asp:Label ID="lblNazevVeritelBeneficient" runat="server" />
<asp:Label ID="lblIcoRcVeritelBeneficient" runat="server" />
<isor:TextBoxExt ID="tbNazevVeritelBeneficient" runat="server" />
<isor:TextBoxExt ID="tbIcoRcVeritelBeneficient" runat="server" />
<asp:Label ID="lblCastka" runat="server" />
<asp:Label ID="lblMena" runat="server" />
<asp:Label ID="lblPlatnostDo" runat="server" />
<isor:TextBoxExt ID="tbCastka" runat="server" />
<isor:TextBoxExt ID="tbMena" runat="server" />
<isor:TextBoxExt ID="tbPlatnostDo" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
