<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms.OvladanaOsoba" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblNazev" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblPodilZakKap" runat="server" />
<asp:Label ID="lblPodilHlasPrava" runat="server" />
<isor:TextBoxExt ID="tbPodilZakKap" runat="server" />
<isor:TextBoxExt ID="tbPodilHlasPrava" runat="server" />
<asp:Label ID="lblCenaPorizeni" runat="server" />
<asp:Label ID="lblSoucasnaHodnota" runat="server" />
<isor:TextBoxExt ID="tbCenaPorizeni" runat="server" />
<isor:TextBoxExt ID="tbSoucasnaHodnota" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="tbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
