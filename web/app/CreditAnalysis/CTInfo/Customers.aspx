<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.Customers" %>
<%@ Register TagPrefix="ca" TagName="HlavniDluznik" Src="~/app/CreditAnalysis/CTInfo/CustomersForms/HlavniDluznik.ascx" %>
<%@ Register TagPrefix="ca" TagName="HlavniOdberatel" Src="~/app/CreditAnalysis/CTInfo/CustomersForms/HlavniOdberatel.ascx" %>
<%@ Register TagPrefix="ca" TagName="SplKalOdb" Src="~/app/CreditAnalysis/CTInfo/CustomersForms/SplKalOdb.ascx" %>
<%@ Register TagPrefix="ca" TagName="ZakazkovaVyroba" Src="~/app/CreditAnalysis/CTInfo/CustomersForms/ZakazkovaVyroba.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<asp:Panel ID="panHlavniOdberatele" runat="server">
<asp:Label ID="lblHlavniOdberateleTitle" runat="server" />
<asp:Image ID="imgHlavniOdberatele" runat="server" />
<isor:PopupControlExt ID="pcTopCustomer" runat="server" ClientInstanceName="pcTopCustomer"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server"><dxcp:ASPxCallbackPanel ID="cbpTopCustomer" runat="server" OnCallback="cbpTopCustomer_Callback" ClientInstanceName="cbpTopCustomer"><PanelCollection><dxp:PanelContent ID="PanelContent1" runat="server"><ca:HlavniOdberatel ID="ucHlavniOdberatel" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvHlavniOdberatele" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Trzby" />
    <dxwgv:GridViewDataTextColumn FieldName="Podil" />
    <dxwgv:GridViewDataTextColumn FieldName="Splatnost" />
    <dxwgv:GridViewDataTextColumn FieldName="Mena" />
    <dxwgv:GridViewDataTextColumn FieldName="Komodita" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblHlavniOdberateleCelkemTrzby" runat="server" />
<asp:Label ID="lblHlavniOdberateleCelkemPodil" runat="server" />
</asp:Panel>
<asp:Panel ID="panZakazkovaVyroba" runat="server">
<asp:Label ID="lblZakazkovaVyrobaTitle" runat="server" />
<asp:Image ID="imgZakazkovaVyroba" runat="server" />
<asp:Label ID="lblJednaSeOZakazkovouVyrobu" runat="server" />
<asp:Label ID="lblZakazkovaVyroba" runat="server" />
<isor:PopupControlExt ID="pcZakazkovaVyroba" runat="server" ClientInstanceName="pcZakazkovaVyroba"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpZakazkovaVyroba" runat="server" OnCallback="cbpZakazkovaVyroba_Callback" ClientInstanceName="cbpZakazkovaVyroba"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:ZakazkovaVyroba ID="ucZakazkovaVyroba" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvZakazkovaVyroba" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Objednatel" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="NazevZakazky" />
    <dxwgv:GridViewDataTextColumn FieldName="Cena" />
    <dxwgv:GridViewDataTextColumn FieldName="DatumPodpisu" />
    <dxwgv:GridViewDataTextColumn FieldName="DatumRealizace" />
    <dxwgv:GridViewBandColumn><Columns>
      <dxwgv:GridViewDataTextColumn FieldName="FakturaceAkt" />
      <dxwgv:GridViewDataTextColumn FieldName="FakturacePristiRok" />
      <dxwgv:GridViewDataTextColumn FieldName="FakturaceVDalsichLetech" />
    </Columns></dxwgv:GridViewBandColumn>
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblStrukturaPohledavekTitle" runat="server" />
<asp:Image ID="imgStrukturaPohledavek" runat="server" />
<asp:Label ID="lblPosledniUkonceneObdobi" runat="server" />
<asp:Label ID="lblAktualniObdobi" runat="server" />
<asp:Label ID="lblPohledavkyZObchStyku" runat="server" />
<asp:Label ID="lblPohlObchStykPosObd" runat="server" />
<asp:Label ID="lblPodil1" runat="server" />
<asp:Label ID="lblPohlObchStykAktObd" runat="server" />
<asp:Label ID="lblPodil2" runat="server" />
<asp:Label ID="lblPohledavkyDoSplatnosti" runat="server" />
<asp:Label ID="lblPohlDoSplPosObd" runat="server" />
<asp:Label ID="lblPohlDoSplPosObdP" runat="server" />
<asp:Label ID="lblPohlDoSplAktObd" runat="server" />
<asp:Label ID="lblPohlDoSplAktObdP" runat="server" />
<asp:Label ID="lblPohledavkyPoSplatnosti" runat="server" />
<asp:Label ID="lblPohlPoSplPosObd" runat="server" />
<asp:Label ID="lblPohlPoSplPosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplAktObd" runat="server" />
<asp:Label ID="lblPohlPoSplAktObdP" runat="server" />
<asp:Label ID="lblDo30Dni" runat="server" />
<asp:Label ID="lblPohlPoSplDo30PosObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo30PosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplDo30AktObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo30AktObdP" runat="server" />
<asp:Label ID="lblDo90Dni" runat="server" />
<asp:Label ID="lblPohlPoSplDo90PosObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo90PosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplDo90AktObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo90AktObdP" runat="server" />
<asp:Label ID="lblDo180Dni" runat="server" />
<asp:Label ID="lblPohlPoSplDo180PosObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo180PosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplDo180AktObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo180AktObdP" runat="server" />
<asp:Label ID="lblDo360Dni" runat="server" />
<asp:Label ID="lblPohlPoSplDo360PosObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo360PosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplDo360AktObd" runat="server" />
<asp:Label ID="lblPohlPoSplDo360AktObdP" runat="server" />
<asp:Label ID="lblNad360Dni" runat="server" />
<asp:Label ID="lblPohlPoSplNad360PosObd" runat="server" />
<asp:Label ID="lblPohlPoSplNad360PosObdP" runat="server" />
<asp:Label ID="lblPohlPoSplNad360AktObd" runat="server" />
<asp:Label ID="lblPohlPoSplNad360AktObdP" runat="server" />
<asp:Label ID="lblPohledavkyNad90Dni" runat="server" />
<asp:Label ID="lblPodilPohNad90PosObd" runat="server" />
<asp:Label ID="lblPodilPohNad90PosObdP" runat="server" />
<asp:Label ID="lblPodilPohNad90AktObd" runat="server" />
<asp:Label ID="lblPodilPohNad90AktObdP" runat="server" />
<asp:Label ID="lblOpravenePolozky" runat="server" />
<asp:Label ID="lblOpravnePolozkyPosObd" runat="server" />
<asp:Label ID="lblOpravnePolozkyAktObd" runat="server" />
<asp:Label ID="lblPoskytnuteZalohy" runat="server" />
<asp:Label ID="lblPoskytnuteZalohyPosObd" runat="server" />
<asp:Label ID="lblPoskytnuteZalohyAktObd" runat="server" />
</asp:Panel>
<asp:Panel ID="panHlavniDluznici" runat="server">
<asp:Label ID="lblHlavniDluzniciTitle" runat="server" />
<asp:Image ID="imgHlavniDluznici" runat="server" />
<isor:PopupControlExt ID="pcHlavniDluznik" runat="server" ClientInstanceName="pcHlavniDluznik"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl3" runat="server"><dxcp:ASPxCallbackPanel ID="cbpHlavniDluznik" runat="server" OnCallback="cbpHlavniDluznik_Callback" ClientInstanceName="cbpHlavniDluznik"><PanelCollection><dxp:PanelContent ID="PanelContent3" runat="server"><ca:HlavniDluznik ID="ucHlavniDluznik" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvHlavniDluznici" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="DnyPoSpl" />
    <dxwgv:GridViewDataTextColumn FieldName="Castka" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
<asp:Panel ID="panSplKalOdb" runat="server">
<asp:Label ID="lblSplKalOdbTitle" runat="server" />
<asp:Image ID="imgSplKalOdb" runat="server" />
<isor:PopupControlExt ID="pcSplKalOdb" runat="server" ClientInstanceName="pcSplKalOdb"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl4" runat="server"><dxcp:ASPxCallbackPanel ID="cbpSplKalOdb" runat="server" OnCallback="cbpSplKalOdb_Callback" ClientInstanceName="cbpSplKalOdb"><PanelCollection><dxp:PanelContent ID="PanelContent4" runat="server"><ca:SplKalOdb ID="ucSplKalOdb" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvSplKalOdb" runat="server">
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
