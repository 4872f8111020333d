<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FinSituationFuture" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Label ID="lblVykaziKDispozici" runat="server" />
<asp:Image ID="img1" runat="server" />
<table>
<asp:PlaceHolder ID="phRows" runat="server">
    <tr><td><asp:Label ID="lbl2Nazev" runat="server" /></td><td><asp:Label ID="lbl2Akt" runat="server" /></td><td><asp:Label ID="lbl2Pristi" runat="server" /></td><td><asp:Label ID="lbl2Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl3Nazev" runat="server" /></td><td><asp:Label ID="lbl3Akt" runat="server" /></td><td><asp:Label ID="lbl3Pristi" runat="server" /></td><td><asp:Label ID="lbl3Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl4Nazev" runat="server" /></td><td><asp:Label ID="lbl4Akt" runat="server" /></td><td><asp:Label ID="lbl4Pristi" runat="server" /></td><td><asp:Label ID="lbl4Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl5Nazev" runat="server" /></td><td><asp:Label ID="lbl5Akt" runat="server" /></td><td><asp:Label ID="lbl5Pristi" runat="server" /></td><td><asp:Label ID="lbl5Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl6Nazev" runat="server" /></td><td><asp:Label ID="lbl6Akt" runat="server" /></td><td><asp:Label ID="lbl6Pristi" runat="server" /></td><td><asp:Label ID="lbl6Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl7Nazev" runat="server" /></td><td><asp:Label ID="lbl7Akt" runat="server" /></td><td><asp:Label ID="lbl7Pristi" runat="server" /></td><td><asp:Label ID="lbl7Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl8Nazev" runat="server" /></td><td><asp:Label ID="lbl8Akt" runat="server" /></td><td><asp:Label ID="lbl8Pristi" runat="server" /></td><td><asp:Label ID="lbl8Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl9Nazev" runat="server" /></td><td><asp:Label ID="lbl9Akt" runat="server" /></td><td><asp:Label ID="lbl9Pristi" runat="server" /></td><td><asp:Label ID="lbl9Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl10Nazev" runat="server" /></td><td><asp:Label ID="lbl10Akt" runat="server" /></td><td><asp:Label ID="lbl10Pristi" runat="server" /></td><td><asp:Label ID="lbl10Komentar" runat="server" /></td></tr>
    <tr><td><asp:Label ID="lbl11Nazev" runat="server" /></td><td><asp:Label ID="lbl11Akt" runat="server" /></td><td><asp:Label ID="lbl11Pristi" runat="server" /></td><td><asp:Label ID="lbl11Komentar" runat="server" /></td></tr>
</asp:PlaceHolder>
</table>
<asp:Label ID="lblDatumAkt" runat="server" />
<asp:Label ID="lblDatumPristi" runat="server" />
<asp:Label ID="lbl4Komenar" runat="server" />
<asp:Image ID="img2" runat="server" />
<isor:MemoBoxExt ID="mbNutneInvestice" runat="server" />
</asp:Content>
