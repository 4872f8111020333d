<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.ProprietaryStructure" %>
<%@ Register TagPrefix="ca" TagName="BlizkaOsoba" Src="~/app/CreditAnalysis/CTInfo/PSForms/BlizkaOsoba.ascx" %>
<%@ Register TagPrefix="ca" TagName="OvladanaOsoba" Src="~/app/CreditAnalysis/CTInfo/PSForms/OvladanaOsoba.ascx" %>
<%@ Register TagPrefix="ca" TagName="SplKal" Src="~/app/CreditAnalysis/CTInfo/PSForms/SplKal.ascx" %>
<%@ Register TagPrefix="ca" TagName="VlastStrukt" Src="~/app/CreditAnalysis/CTInfo/PSForms/VlastStrukt.ascx" %>
<%@ Register TagPrefix="ca" TagName="VnitroskupPolozky" Src="~/app/CreditAnalysis/CTInfo/PSForms/VnitroskupPolozky.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<div ID="tabStruktura" runat="server"></div>
<isor:LinkButtonIsor ID="lbStruktura" runat="server" />
<div ID="tabESSK" runat="server"></div>
<isor:LinkButtonIsor ID="lbESSK" runat="server" />
<asp:Panel ID="panStruktura" runat="server">
<asp:Label ID="lblVlastStruktTitle" runat="server" />
<asp:Image ID="imgVlastStrukt" runat="server" />
<isor:PopupControlExt ID="pcVlastStrukt" runat="server" ClientInstanceName="pcVlastStrukt"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl4" runat="server"><dxcp:ASPxCallbackPanel ID="cbpVlastStrukt" runat="server" OnCallback="cbpVlastStrukt_Callback" ClientInstanceName="cbpVlastStrukt"><PanelCollection><dxp:PanelContent ID="PanelContent4" runat="server"><ca:VlastStrukt ID="ucVlastStrukt" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvVlastStrukt" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilZaklKap" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilHlasPrava" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblVlastStruktCelkemKapital" runat="server" />
<asp:Label ID="lblVlastStruktCelkemPrava" runat="server" />
<asp:Label ID="lblOvladajiciOsoba" runat="server" />
<asp:Image ID="imgOvladajiciOsoba" runat="server" />
<isor:GridViewExt ID="gvOvladajiciOsoba" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilZaklKap" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilHlasPrava" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblOvladajiciCelkemKapital" runat="server" />
<asp:Label ID="lblOvladajiciCelkemPrava" runat="server" />
<asp:Label ID="lblOvladanaOsobaTitle" runat="server" />
<asp:Image ID="imgOvladanaOsoba" runat="server" />
<isor:PopupControlExt ID="pcOvladanaOsoba" runat="server" ClientInstanceName="pcOvladanaOsoba"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server"><dxcp:ASPxCallbackPanel ID="cbpOvladanaOsoba" runat="server" OnCallback="cbpOvladanaOsoba_Callback" ClientInstanceName="cbpOvladanaOsoba"><PanelCollection><dxp:PanelContent ID="PanelContent1" runat="server"><ca:OvladanaOsoba ID="ucOvladanaOsoba" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvOvladanaOsoba" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilZakKap" />
    <dxwgv:GridViewDataTextColumn FieldName="PodilHlasPrava" />
    <dxwgv:GridViewDataTextColumn FieldName="CenaPorizeni" />
    <dxwgv:GridViewDataTextColumn FieldName="SoucasnaHodnota" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblOvladanaCelkemCena" runat="server" />
<asp:Label ID="lblOvladanaCelkemHodnota" runat="server" />
<asp:Label ID="lblBlizkaOsobaTitle" runat="server" />
<asp:Image ID="imgBlizkaOsoba" runat="server" />
<isor:PopupControlExt ID="pcBlizkaOsoba" runat="server" ClientInstanceName="pcBlizkaOsoba"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpBlizkaOsoba" runat="server" OnCallback="cbpBlizkaOsoba_Callback" ClientInstanceName="cbpBlizkaOsoba"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:BlizkaOsoba ID="ucBlizkaOsoba" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvBlizkaOsoba" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Nazev" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Zastupce" />
    <dxwgv:GridViewDataTextColumn FieldName="FunkceVeSpol" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<isor:PopupControlExt ID="pcVnitroskupPolozky" runat="server" ClientInstanceName="pcVnitroskupPolozky"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl3" runat="server"><dxcp:ASPxCallbackPanel ID="cbpVnitroskupPolozky" runat="server" OnCallback="cbpVnitroskupPolozky_Callback" ClientInstanceName="cbpVnitroskupPolozky"><PanelCollection><dxp:PanelContent ID="PanelContent3" runat="server"><ca:VnitroskupPolozky ID="ucVnitroskupPolozky" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
</asp:Panel>
<asp:Panel ID="panESSK" runat="server">
<asp:Label ID="lblTrzbyNakladyTitle" runat="server" />
<asp:Image ID="imgTrzbyNaklady" runat="server" />
<asp:Label ID="lblTrzbyNakladySubTitle" runat="server" />
<isor:GridViewExt ID="gvTrzbyNaklady" runat="server">
  <Columns>
    <dxwgv:GridViewBandColumn><Columns>
      <dxwgv:GridViewDataTextColumn FieldName="PARTNERNAME" />
      <dxwgv:GridViewDataTextColumn FieldName="ICRC" />
    </Columns></dxwgv:GridViewBandColumn>
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblTrzbyNaklZmenyText" runat="server" />
<asp:Label ID="lblTrzbyNaklZmenyAnoNe" runat="server" />
<asp:Label ID="lblTrzbyNaklZmeny" runat="server" />
<isor:MemoBoxExt ID="mbTrzbyNaklZmeny" runat="server" />
<asp:Label ID="lblPohlZavObchTitle" runat="server" />
<asp:Image ID="imgPohlZavObch" runat="server" />
<asp:Label ID="lblPohlZavObchSubTitle" runat="server" />
<isor:GridViewExt ID="gvPohlZavObch" runat="server">
  <Columns>
    <dxwgv:GridViewBandColumn><Columns>
      <dxwgv:GridViewDataTextColumn FieldName="PARTNERNAME" />
      <dxwgv:GridViewDataTextColumn FieldName="ICRC" />
    </Columns></dxwgv:GridViewBandColumn>
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblPohlZavObchZmenyText" runat="server" />
<asp:Label ID="lblPohlZavObchZmenyAnoNe" runat="server" />
<asp:Label ID="lblPohlZavObchZmeny" runat="server" />
<isor:MemoBoxExt ID="mbPohlZavObchZmeny" runat="server" />
<asp:Label ID="lblPohlZavNeobchTitle" runat="server" />
<asp:Image ID="imgPohlZavNeobchod" runat="server" />
<asp:Label ID="lblPohlZavNeobchSubTitle" runat="server" />
<isor:GridViewExt ID="gvPohlZavNeobch" runat="server">
  <Columns>
    <dxwgv:GridViewBandColumn><Columns>
      <dxwgv:GridViewDataTextColumn FieldName="PARTNERNAME" />
      <dxwgv:GridViewDataTextColumn FieldName="ICRC" />
    </Columns></dxwgv:GridViewBandColumn>
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblPohlZavNeobchZmenyText" runat="server" />
<asp:Label ID="lblPohlZavNeobchZmenyAnoNe" runat="server" />
<asp:Label ID="lblPohlZavNeobchZmeny" runat="server" />
<isor:MemoBoxExt ID="mbPohlZavNeobchZmeny" runat="server" />
<asp:Label ID="lblSplKalTitle" runat="server" />
<asp:Image ID="imgSplKal" runat="server" />
<isor:PopupControlExt ID="pcSplKal" runat="server" ClientInstanceName="pcSplKal"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl5" runat="server"><dxcp:ASPxCallbackPanel ID="cbpSplKal" runat="server" OnCallback="cbpSplKal_Callback" ClientInstanceName="cbpSplKal"><PanelCollection><dxp:PanelContent ID="PanelContent5" runat="server"><ca:SplKal ID="ucSplKal" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvSplKal" runat="server" OnHtmlRowPrepared="gvSplKal_HtmlRowPrepared">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="RNazev"><DataItemTemplate><asp:HyperLink ID="hlRNazev" runat="server" /></DataItemTemplate></dxwgv:GridViewDataTextColumn>
    <dxwgv:GridViewDataTextColumn FieldName="RIcRc"><DataItemTemplate><asp:Label ID="lblRIcRc" runat="server" /></DataItemTemplate></dxwgv:GridViewDataTextColumn>
    <dxwgv:GridViewDataTextColumn FieldName="SNazev"><DataItemTemplate><asp:Label ID="lblSNazev" runat="server" /></DataItemTemplate></dxwgv:GridViewDataTextColumn>
    <dxwgv:GridViewDataTextColumn FieldName="SIcRc"><DataItemTemplate><asp:Label ID="lblSIcRc" runat="server" /></DataItemTemplate></dxwgv:GridViewDataTextColumn>
    <dxwgv:GridViewDataTextColumn FieldName="SplKalZustatek" />
    <dxwgv:GridViewDataTextColumn FieldName="SplKalSplatka" />
    <dxwgv:GridViewDataTextColumn FieldName="FrekvenceSpl"><DataItemTemplate><asp:Label ID="lblFrekvenceSpl" runat="server" /></DataItemTemplate></dxwgv:GridViewDataTextColumn>
    <dxwgv:GridViewDataTextColumn FieldName="Splatnost" />
    <dxwgv:GridViewDataTextColumn FieldName="UrokSazba" />
    <dxwgv:GridViewDataTextColumn FieldName="PlatMoralka" />
    <dxwgv:GridViewDataTextColumn FieldName="Zajisteni" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
</asp:Content>
