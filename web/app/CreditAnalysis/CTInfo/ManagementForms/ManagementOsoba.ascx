<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.ManagementForms.ManagementOsoba" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblPrijmeniAJmeno" runat="server" />
<asp:Label ID="lblRc" runat="server" />
<isor:TextBoxExt ID="tbPrijmenoAJmeno" runat="server" />
<isor:TextBoxExt ID="tbRc" runat="server" />
<asp:Label ID="lblPozice" runat="server" />
<asp:Label ID="lblVeFunkciOd" runat="server" />
<isor:TextBoxExt ID="tbPozice" runat="server" />
<isor:TextBoxExt ID="tbVeFunkiOd" runat="server" />
<asp:Label ID="lblZnalosti" runat="server" />
<isor:MemoBoxExt ID="mbZnalosti" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
