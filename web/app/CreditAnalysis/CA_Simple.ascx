<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_Simple" %>
<%@ Register TagPrefix="ca" TagName="Attachments" Src="~/app/CreditAnalysis/Attachments.ascx" %>
<%@ Register TagPrefix="ca" TagName="Characteristics" Src="~/app/CreditAnalysis/Simple/Characteristics.ascx" %>
<%@ Register TagPrefix="ca" TagName="CuttOff" Src="~/app/CreditAnalysis/Simple/CuttOff.ascx" %>
<%@ Register TagPrefix="ca" TagName="RedFlags" Src="~/app/CreditAnalysis/Simple/RedFlags.ascx" %>
<%@ Register TagPrefix="ca" TagName="Summary" Src="~/app/CreditAnalysis/Simple/Summary.ascx" %>
<isor:Styles ID="cssCa" runat="server" />
<div ID="tabCharacteristic" runat="server"></div>
<isor:LinkButtonIsor ID="lbCharacteristic" runat="server" OnClick="lbCharacteristic_Click" />
<div ID="tabCuttOff" runat="server"></div>
<isor:LinkButtonIsor ID="lbCuttOff" runat="server" OnClick="lbCuttOff_Click" />
<div ID="tabRedFlags" runat="server"></div>
<isor:LinkButtonIsor ID="lbRedFlags" runat="server" OnClick="lbRedFlags_Click" />
<div ID="tabSummary" runat="server"></div>
<isor:LinkButtonIsor ID="lbSummary" runat="server" OnClick="lbSummary_Click" />
<div ID="tabAttachments" runat="server"></div>
<isor:LinkButtonIsor ID="lbAttachments" runat="server" OnClick="lbAttachments_Click" />
<asp:Panel ID="panCharacteristic" runat="server">
<ca:Characteristics ID="ucCharacteristic" runat="server" />
</asp:Panel>
<asp:Panel ID="panCuttOff" runat="server">
<ca:CuttOff ID="ucCuttOff" runat="server" />
</asp:Panel>
<asp:Panel ID="panRedFlags" runat="server">
<ca:RedFlags ID="ucRedFlags" runat="server" />
</asp:Panel>
<asp:Panel ID="panSummary" runat="server">
<ca:Summary ID="ucSummary" runat="server" />
</asp:Panel>
<asp:Panel ID="panAttachments" runat="server">
<ca:Attachments ID="ucAttachments" runat="server" />
</asp:Panel>
<asp:Panel ID="panButtons" runat="server">
<isor:IsorButton ID="btnPrint" runat="server" OnClick="btnPrint_Click" />
<isor:IsorButton ID="btnModify" runat="server" Text="Modifikovat" OnClick="btnModify_Click" />
<isor:IsorButton ID="btnSave" runat="server" Text="Uložit" OnClick="btnSave_Click" />
<isor:IsorButton ID="btnCancel" runat="server" Text="Zrušit" OnClick="btnCancel_Click" />
</asp:Panel>
