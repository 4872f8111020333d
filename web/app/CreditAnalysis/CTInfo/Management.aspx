<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.Management" %>
<%@ Register TagPrefix="ca" TagName="ManagementOsoba" Src="~/app/CreditAnalysis/CTInfo/ManagementForms/ManagementOsoba.ascx" %>
<%@ Register TagPrefix="dq" Namespace="NORSATIX.Isor.Dotazniky.Controls" Assembly="NORSATIX.Isor.Dotazniky.Controls" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Panel ID="panManagement" runat="server">
<asp:Label ID="lblManagementTitle" runat="server" />
<asp:Image ID="imgManagement" runat="server" />
<isor:PopupControlExt ID="pcManagement" runat="server" ClientInstanceName="pcManagement"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpManagement" runat="server" OnCallback="cbpManagement_Callback" ClientInstanceName="cbpManagement"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:ManagementOsoba ID="ucManagement" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvManagement" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="PrijmeniAJmeno" />
    <dxwgv:GridViewDataTextColumn FieldName="Rc" />
    <dxwgv:GridViewDataTextColumn FieldName="Pozice" />
    <dxwgv:GridViewDataTextColumn FieldName="VeFunkciOd" />
    <dxwgv:GridViewDataTextColumn FieldName="Znalosti" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
<asp:Panel ID="panQn" runat="server">
<dq:QuestionnaireControl ID="qn" runat="server" TemplateQuestionnaireCode="CTManagement" />
<asp:Label ID="lblNoteTitle" runat="server" />
<isor:ExtendedTextBox ID="tbNote" runat="server" />
</asp:Panel>
</asp:Content>
