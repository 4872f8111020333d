<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.PSForms.SplKal" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblPujckaOdKoho" runat="server" />
<asp:Label ID="lblRNazev" runat="server" />
<asp:Label ID="lbRlIcRc" runat="server" />
<isor:TextBoxExt ID="tbRNazev" runat="server" />
<isor:TextBoxExt ID="tbRIcRc" runat="server" />
<asp:Label ID="lblPujckaKomu" runat="server" />
<asp:Label ID="lblSNazev" runat="server" />
<asp:Label ID="lblSIcRc" runat="server" />
<isor:TextBoxExt ID="tbSNazev" runat="server" />
<isor:TextBoxExt ID="tbSIcRc" runat="server" />
<asp:Label ID="lblSplKalZustatek" runat="server" />
<asp:Label ID="lblSplKalSplatka" runat="server" />
<asp:Label ID="lblFrekvenceSpl" runat="server" />
<isor:TextBoxExt ID="tbSplKalZustatek" runat="server" />
<isor:TextBoxExt ID="tbSplKalSplatka" runat="server" />
<isor:TextBoxExt ID="tbFrekvenceSpl" runat="server" />
<asp:Label ID="lblSplatnost" runat="server" />
<asp:Label ID="lblUrokSazba" runat="server" />
<isor:TextBoxExt ID="tbSplatnost" runat="server" />
<isor:TextBoxExt ID="tbUrokSazba" runat="server" />
<asp:Label ID="lblZajisteni" runat="server" />
<isor:MemoBoxExt ID="mbZajisteni" runat="server" />
<asp:Label ID="lblPlatMoralka" runat="server" />
<isor:MemoBoxExt ID="mbPlatMoralka" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
