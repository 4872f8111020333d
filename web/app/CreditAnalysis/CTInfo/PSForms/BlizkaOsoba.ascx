<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms.BlizkaOsoba" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lbl" runat="server" />
<asp:Label ID="lblNazev" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblx" runat="server" />
<asp:Label ID="lblZastupce" runat="server" />
<isor:TextBoxExt ID="tbZastupce" runat="server" />
<asp:Label ID="lblFunkceVeSpol" runat="server" />
<isor:TextBoxExt ID="tbFunkceVeSpol" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
