<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms.HlavniDluznik" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblNazev" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblCastka" runat="server" />
<asp:Label ID="lblDnyPoSpl" runat="server" />
<isor:TextBoxExt ID="tbCastka" runat="server" />
<isor:TextBoxExt ID="tbDnyPoSpl" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
