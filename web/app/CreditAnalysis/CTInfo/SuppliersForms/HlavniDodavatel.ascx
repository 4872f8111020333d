<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms.HlavniDodavatel" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblNazev" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblNakupy" runat="server" />
<asp:Label ID="lblPodil" runat="server" />
<asp:Label ID="lblMena" runat="server" />
<isor:TextBoxExt ID="tbNakupy" runat="server" />
<isor:TextBoxExt ID="tbPodil" runat="server" />
<isor:TextBoxExt ID="tbMena" runat="server" />
<asp:Label ID="lblKomodita" runat="server" />
<isor:TextBoxExt ID="tbKomodita" runat="server" />
<asp:Label ID="lblPlatPodm" runat="server" />
<isor:TextBoxExt ID="tbPlatPodm" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
