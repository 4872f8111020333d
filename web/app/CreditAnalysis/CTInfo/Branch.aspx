<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.Branch" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Label ID="lblPodnikani" runat="server" />
<asp:Image ID="imgPodnikani" runat="server" />
<isor:MemoBoxExt ID="mbPodnikani" runat="server" />
<asp:Label ID="lblKonkurence" runat="server" />
<asp:Image ID="imgKonkurence" runat="server" />
<isor:MemoBoxExt ID="mbKonkurence" runat="server" />
</asp:Content>
