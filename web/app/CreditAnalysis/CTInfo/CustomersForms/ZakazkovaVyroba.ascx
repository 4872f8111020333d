<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.CustomersForms.ZakazkovaVyroba" %>
<%@ Register TagPrefix="ca" TagName="RecordInfo" Src="~/app/CreditAnalysis/CTInfo/RecordInfo.ascx" %>
<asp:Label ID="lblTitle" runat="server" />
<asp:Label ID="lblObjednatel" runat="server" />
<asp:Label ID="lblIcRc" runat="server" />
<asp:Label ID="lblNazevZakazky" runat="server" />
<asp:Label ID="lblCena" runat="server" />
<asp:Label ID="lblDatumPodpisu" runat="server" />
<asp:Label ID="lblDatumRealizace" runat="server" />
<asp:Label ID="lblFakturaceAkt" runat="server" />
<asp:Label ID="lblFakturacePristiRok" runat="server" />
<asp:Label ID="lblFakturaceVPristichLetech" runat="server" />
<isor:TextBoxExt ID="tbObjednatel" runat="server" />
<isor:TextBoxExt ID="tbIcRc" runat="server" />
<isor:TextBoxExt ID="tbNazevZakazky" runat="server" />
<isor:TextBoxExt ID="tbCena" runat="server" />
<isor:TextBoxExt ID="tbDatumPodpisu" runat="server" />
<isor:TextBoxExt ID="tbDatumRealizace" runat="server" />
<isor:TextBoxExt ID="tbFakturaceAkt" runat="server" />
<isor:TextBoxExt ID="tbFakturacePristiRok" runat="server" />
<isor:TextBoxExt ID="tbFakturaceVPristichLetech" runat="server" />
<ca:RecordInfo ID="ucRCI" runat="server" />
