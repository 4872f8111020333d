<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FinInstitutions" %>
<%@ Register TagPrefix="ca" TagName="Loan" Src="~/app/CreditAnalysis/CTInfo/FIForms/Loan.ascx" %>
<%@ Register TagPrefix="ca" TagName="SpolupracBanka" Src="~/app/CreditAnalysis/CTInfo/FIForms/SpolupracBanka.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Label ID="lblPredpokladaneVyuzitiTitle" runat="server" />
<asp:Image ID="imgPredpokladaneVyuziti" runat="server" />
<isor:MemoBoxExt ID="mbKomentar" runat="server" />
<asp:Label ID="lblLoansTitle" runat="server" />
<asp:Image ID="imgLoansTitle" runat="server" />
<isor:PopupControlExt ID="pcLoan" runat="server" ClientInstanceName="pcLoan"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server"><dxcp:ASPxCallbackPanel ID="cbpLoan" runat="server" OnCallback="cbpLoan_Callback" ClientInstanceName="cbpLoan"><PanelCollection><dxp:PanelContent ID="PanelContent1" runat="server"><ca:Loan ID="ucLoan" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvLoan" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Creditor" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="ProductTypeName" />
    <dxwgv:GridViewDataTextColumn FieldName="Currencycode" />
    <dxwgv:GridViewDataTextColumn FieldName="Actuallimit" />
    <dxwgv:GridViewDataTextColumn FieldName="Actualpumping" />
    <dxwgv:GridViewDataTextColumn FieldName="Maturityofcredit" />
    <dxwgv:GridViewDataTextColumn FieldName="Annuity" />
    <dxwgv:GridViewDataTextColumn FieldName="VyseSplatek" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblCelkem" runat="server" />
<asp:Label ID="lblSpolupracBankaTitle" runat="server" />
<asp:Image ID="imgSpolupracBanka" runat="server" />
<isor:PopupControlExt ID="pcSpolupracBanka" runat="server" ClientInstanceName="pcSpolupracBanka"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpSpolupracBanka" runat="server" OnCallback="cbpSpolupracBanka_Callback" ClientInstanceName="cbpSpolupracBanka"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:SpolupracBanka ID="ucSpolupracBanka" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvSpolupracBanka" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Banka" />
    <dxwgv:GridViewDataTextColumn FieldName="Obrat" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
</asp:Content>
