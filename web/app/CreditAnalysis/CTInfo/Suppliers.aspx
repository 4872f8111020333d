<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.Suppliers" %>
<%@ Register TagPrefix="ca" TagName="HlavniDodavatel" Src="~/app/CreditAnalysis/CTInfo/SuppliersForms/HlavniDodavatel.ascx" %>
<%@ Register TagPrefix="ca" TagName="SplKalPrijat" Src="~/app/CreditAnalysis/CTInfo/SuppliersForms/SplKalPrijat.ascx" %>
<%@ Register TagPrefix="ca" TagName="VeritelPoSpl" Src="~/app/CreditAnalysis/CTInfo/SuppliersForms/VeritelPoSpl.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Panel ID="panHlavniDodavatel" runat="server">
<asp:Label ID="lblHlavniDodavatelTitle" runat="server" />
<asp:Image ID="imgHlavniDodavatel" runat="server" />
<isor:PopupControlExt ID="pcHlavniDodavatel" runat="server" ClientInstanceName="pcHlavniDodavatel"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server"><dxcp:ASPxCallbackPanel ID="cbpHlavniDodavatel" runat="server" OnCallback="cbpHlavniDodavatel_Callback" ClientInstanceName="cbpHlavniDodavatel"><PanelCollection><dxp:PanelContent ID="PanelContent1" runat="server"><ca:HlavniDodavatel ID="ucHlavniDodavatel" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvHlavniDodavatel" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Nakupy" />
    <dxwgv:GridViewDataTextColumn FieldName="Podil" />
    <dxwgv:GridViewDataTextColumn FieldName="PlatPodm" />
    <dxwgv:GridViewDataTextColumn FieldName="Mena" />
    <dxwgv:GridViewDataTextColumn FieldName="Komodita" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblHlavniDodavatelCelkemNakupy" runat="server" />
<asp:Label ID="lblHlavniDodavatelCelkemPodil" runat="server" />
<asp:Label ID="lblStrukturaZavazkuTitle" runat="server" />
<asp:Image ID="imgStrukturaZavazku" runat="server" />
<asp:Label ID="lblPosledniUkonceneObdobi" runat="server" />
<asp:Label ID="lblAktualniObdobi" runat="server" />
<asp:Label ID="lblZavazkyZObchStyku" runat="server" />
<asp:Label ID="lblZavObchStykPosObd" runat="server" />
<asp:Label ID="lblPodil1" runat="server" />
<asp:Label ID="lblZavObchStykAktObd" runat="server" />
<asp:Label ID="lblPodil2" runat="server" />
<asp:Label ID="lblZavazkyDoSplatnosti" runat="server" />
<asp:Label ID="lblZavDoSplPosObd" runat="server" />
<asp:Label ID="lblZavDoSplPosObdP" runat="server" />
<asp:Label ID="lblZavDoSplAktObd" runat="server" />
<asp:Label ID="lblZavDoSplAktObdP" runat="server" />
<asp:Label ID="lblZavazkynPoSplatnosti" runat="server" />
<asp:Label ID="lblZavPoSplPosObd" runat="server" />
<asp:Label ID="lblZavPoSplPosObdP" runat="server" />
<asp:Label ID="lblZavPoSplAktObd" runat="server" />
<asp:Label ID="lblZavPoSplAktObdP" runat="server" />
<asp:Label ID="lblDo30Dni" runat="server" />
<asp:Label ID="lblZavPoSplDo30PosObd" runat="server" />
<asp:Label ID="lblZavPoSplDo30PosObdP" runat="server" />
<asp:Label ID="lblZavPoSplDo30AktObd" runat="server" />
<asp:Label ID="lblZavPoSplDo30AktObdP" runat="server" />
<asp:Label ID="lblDo90Dni" runat="server" />
<asp:Label ID="lblZavPoSplDo90PosObd" runat="server" />
<asp:Label ID="lblZavPoSplDo90PosObdP" runat="server" />
<asp:Label ID="lblZavPoSplDo90AktObd" runat="server" />
<asp:Label ID="lblZavPoSplDo90AktObdP" runat="server" />
<asp:Label ID="lblDo180Dni" runat="server" />
<asp:Label ID="lblZavPoSplDo180PosObd" runat="server" />
<asp:Label ID="lblZavPoSplDo180PosObdP" runat="server" />
<asp:Label ID="lblZavPoSplDo180AktObd" runat="server" />
<asp:Label ID="lblZavPoSplDo180AktObdP" runat="server" />
<asp:Label ID="lblDo360Dni" runat="server" />
<asp:Label ID="lblZavPoSplDo360PosObd" runat="server" />
<asp:Label ID="lblZavPoSplDo360PosObdP" runat="server" />
<asp:Label ID="lblZavPoSplDo360AktObd" runat="server" />
<asp:Label ID="lblZavPoSplDo360AktObdP" runat="server" />
<asp:Label ID="lblNad360Dni" runat="server" />
<asp:Label ID="lblZavPoSplNad360PosObd" runat="server" />
<asp:Label ID="lblZavPoSplNad360PosObdP" runat="server" />
<asp:Label ID="lblZavPoSplNad360AktObd" runat="server" />
<asp:Label ID="lblZavPoSplNad360AktObdP" runat="server" />
<asp:Label ID="lblPrijateZalohy" runat="server" />
<asp:Label ID="lblPrijateZalohyAktObd" runat="server" />
<asp:Label ID="lblPrijateZalohyPosObd" runat="server" />
</asp:Panel>
<asp:Panel ID="panVeritelPoSpl" runat="server">
<asp:Label ID="lblVeritelPoSplTitle" runat="server" />
<asp:Image ID="imgVeritelPoSpl" runat="server" />
<isor:PopupControlExt ID="pcVeritelPoSpl" runat="server" ClientInstanceName="pcVeritelPoSpl"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpVeritelPoSpl" runat="server" OnCallback="cbpVeritelPoSpl_Callback" ClientInstanceName="cbpVeritelPoSpl"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:VeritelPoSpl ID="ucVeritelPoSpl" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvVeritelPoSpl" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Dodavatel" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="DnyPoSpl" />
    <dxwgv:GridViewDataTextColumn FieldName="Castka" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
<asp:Panel ID="panSplKalPrijat" runat="server">
<asp:Label ID="lblSplKalPrijatTitle" runat="server" />
<asp:Image ID="imgSplKalPrijat" runat="server" />
<isor:PopupControlExt ID="pcSplKalPrijat" runat="server" ClientInstanceName="pcSplKalPrijat"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl4" runat="server"><dxcp:ASPxCallbackPanel ID="cbpSplKalPrijat" runat="server" OnCallback="cbpSplKalPrijat_Callback" ClientInstanceName="cbpSplKalPrijat"><PanelCollection><dxp:PanelContent ID="PanelContent4" runat="server"><ca:SplKalPrijat ID="ucSplKalPrijat" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvSplKalPrijat" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Zustatek" />
    <dxwgv:GridViewDataTextColumn FieldName="Splatka" />
    <dxwgv:GridViewDataTextColumn FieldName="FrekvenceSpl" />
    <dxwgv:GridViewDataTextColumn FieldName="KonSplatnost" />
    <dxwgv:GridViewDataTextColumn FieldName="UrokSazba" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
    <dxwgv:GridViewDataTextColumn FieldName="Zajisteni" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
</asp:Content>
