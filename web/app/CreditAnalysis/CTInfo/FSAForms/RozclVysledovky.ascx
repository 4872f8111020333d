<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FSAForms.RozclVysledovky" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblNazevPolozky" runat="server" />
<isor:TextBoxExt ID="tbNazevPolozky" runat="server" />
<asp:Label ID="lblKeKonciRoku" runat="server" />
<asp:Label ID="lblKDatu" runat="server" />
<isor:TextBoxExt ID="tbKeKonciRoku" runat="server" />
<isor:TextBoxExt ID="tbKDatu" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
