<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.SuppliersForms.SplKalPrijat" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblKomu" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazev" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<asp:Label ID="lblZustatek" runat="server" />
<asp:Label ID="lblSplatka" runat="server" />
<asp:Label ID="lblFrekvenceSpl" runat="server" />
<isor:TextBoxExt ID="tbZustatek" runat="server" />
<isor:TextBoxExt ID="tbSplatka" runat="server" />
<isor:TextBoxExt ID="tbFrekvenceSpl" runat="server" />
<asp:Label ID="lblSplatnost" runat="server" />
<asp:Label ID="lblSazba" runat="server" />
<isor:TextBoxExt ID="tbSplatnost" runat="server" />
<isor:TextBoxExt ID="tbSazba" runat="server" />
<asp:Label ID="lblZajisteni" runat="server" />
<isor:MemoBoxExt ID="mbZajisteni" runat="server" />
<asp:Label ID="lblKomentar" runat="server" />
<isor:MemoBoxExt ID="mbkomentar" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
