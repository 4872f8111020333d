<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/app/CreditAnalysis/CTInfo/CTInfoFrame.Master" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CTInfo.FinSituationActual" %>
<%@ Register TagPrefix="ca" TagName="Fxoperation" Src="~/app/CreditAnalysis/CTInfo/FSAForms/Fxoperation.ascx" %>
<%@ Register TagPrefix="ca" TagName="Hedging" Src="~/app/CreditAnalysis/CTInfo/FSAForms/Hedging.ascx" %>
<%@ Register TagPrefix="ca" TagName="Leas" Src="~/app/CreditAnalysis/CTInfo/FSAForms/Leas.ascx" %>
<%@ Register TagPrefix="ca" TagName="RozclVysledovky" Src="~/app/CreditAnalysis/CTInfo/FSAForms/RozclVysledovky.ascx" %>
<%@ Register TagPrefix="ca" TagName="Zaruky" Src="~/app/CreditAnalysis/CTInfo/FSAForms/Zaruky.ascx" %>
<%@ Register TagPrefix="ca" TagName="ZavNeuvedVRozv" Src="~/app/CreditAnalysis/CTInfo/FSAForms/ZavNeuvedVRozv.ascx" %>
<%@ Register TagPrefix="ca" TagName="ZavPoSplKeSt" Src="~/app/CreditAnalysis/CTInfo/FSAForms/ZavPoSplKeSt.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="cphMain" runat="server">
<div ID="tabFinancniUdaje" runat="server"></div>
<isor:LinkButtonIsor ID="lbFinancniUdaje" runat="server" OnClick="lbFinancniUdaje_Click" />
<div ID="tabJineZavazky" runat="server"></div>
<isor:LinkButtonIsor ID="lbJineZavazky" runat="server" OnClick="lbJineZavazky_Click" />
<asp:Panel ID="panFinancniUdaje" runat="server">
</asp:Panel>
<asp:Panel ID="panFX" runat="server">
<isor:PopupControlExt ID="pcFxoperation" runat="server" ClientInstanceName="pcFxoperation"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl6" runat="server"><dxcp:ASPxCallbackPanel ID="cbpFxoperation" runat="server" OnCallback="cbpFxoperation_Callback" ClientInstanceName="cbpFxoperation"><PanelCollection><dxp:PanelContent ID="PanelContent6" runat="server"><ca:Fxoperation ID="ucFxoperation" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<asp:Label ID="lblStrukturaPrijmuTitle" runat="server" />
<asp:Image ID="imgStrukturaPrijmu" runat="server" />
<isor:GridViewExt ID="gvFxEntry" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Currencycode" />
    <dxwgv:GridViewDataTextColumn FieldName="Price" />
    <dxwgv:GridViewDataTextColumn FieldName="Commentary" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblStrukturaVydajuTitle" runat="server" />
<asp:Image ID="imgStrukturaVydaju" runat="server" />
<isor:GridViewExt ID="gvFxExpense" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Currencycode" />
    <dxwgv:GridViewDataTextColumn FieldName="Price" />
    <dxwgv:GridViewDataTextColumn FieldName="Commentary" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblHedgingTitle" runat="server" />
<asp:Image ID="imgHedging" runat="server" />
<isor:PopupControlExt ID="pcHedging" runat="server" ClientInstanceName="pcHedging"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl7" runat="server"><dxcp:ASPxCallbackPanel ID="cbpHedging" runat="server" OnCallback="cbpHedging_Callback" ClientInstanceName="cbpHedging"><PanelCollection><dxp:PanelContent ID="PanelContent7" runat="server"><ca:Hedging ID="ucHedging" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvHedging" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Currencycode" />
    <dxwgv:GridViewDataTextColumn FieldName="Price" />
    <dxwgv:GridViewDataTextColumn FieldName="Ending" />
    <dxwgv:GridViewDataTextColumn FieldName="Commentary" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblOtevrenaPoziceTitle" runat="server" />
<asp:Image ID="imgOtevrenaPozice" runat="server" />
<isor:MemoBoxExt ID="tbOtevrenaPozice" runat="server" />
</asp:Panel>
<asp:Panel ID="panKurz" runat="server">
<asp:Label ID="lblKurzoveZiskyTitle" runat="server" />
<asp:Image ID="imgKurzoveZisky" runat="server" />
<asp:Label ID="lblZiskyObdobi" runat="server" />
<asp:Label ID="lblZiskyRealizovane" runat="server" />
<asp:Label ID="lblZiskyNerealizovane" runat="server" />
<asp:Label ID="lblZiskyMinuleObdobi" runat="server" />
<asp:Label ID="lblZiskyMinObdRealizovane" runat="server" />
<asp:Label ID="lblZiskyMinObdNerealizovane" runat="server" />
<asp:Label ID="lblZiskyAktualniObdobi" runat="server" />
<asp:Label ID="lblZiskyAktObdRealizovane" runat="server" />
<asp:Label ID="lblZiskyAktObdNerealizovane" runat="server" />
<asp:Label ID="lblKurzoveZtratyTitle" runat="server" />
<asp:Image ID="imgKurzoveZtraty" runat="server" />
<asp:Label ID="lblZtratyObdobi" runat="server" />
<asp:Label ID="lblZtratyRealizovane" runat="server" />
<asp:Label ID="lblZtratyNerealizovane" runat="server" />
<asp:Label ID="lblZtratyMinuleObdobi" runat="server" />
<asp:Label ID="lblZtratyMinObdRealizovane" runat="server" />
<asp:Label ID="lblZtratyMinObdNerealizovane" runat="server" />
<asp:Label ID="lblZtratyAktualniObdobi" runat="server" />
<asp:Label ID="lblZtratyAktObdRealizovane" runat="server" />
<asp:Label ID="lblZtratyAktObdNerealizovane" runat="server" />
</asp:Panel>
<asp:Panel ID="panRozcl" runat="server">
<asp:Label ID="lblRozclVysledovkyGTitle" runat="server" />
<asp:Image ID="imgRozclVysledovkyG" runat="server" />
<asp:Label ID="lblVysledovkaGPolozka" runat="server" />
<asp:Label ID="lblVysledovkaGKeKonciRoku" runat="server" />
<asp:Label ID="lblVysledovkaGKDatuVykazu" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaRezerv" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaRezervValue" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaRezervKDatu" runat="server" />
<asp:Label ID="lblVysledovkaGRozpousteniRezerv" runat="server" />
<asp:Label ID="lblVysledovkaGRozpusteniRezervValue" runat="server" />
<asp:Label ID="lblVysledovkaGRozpousteniRezervKDatu" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaOpravnych" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaOp" runat="server" />
<asp:Label ID="lblVysledovkaGTvorbaOpKDatu" runat="server" />
<asp:Label ID="lblVysledovkaGRozpousteniOpravnych" runat="server" />
<asp:Label ID="lblVysledovkaGRozpousteniOp" runat="server" />
<asp:Label ID="lblVysledovkaGRozpousteniOpKDatu" runat="server" />
<isor:PopupControlExt ID="pcRozclVysledovky" runat="server" ClientInstanceName="pcRozclVysledovky"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl5" runat="server"><dxcp:ASPxCallbackPanel ID="Aspxcallbackpanel4" runat="server" ClientInstanceName="Aspxcallbackpanel4"><PanelCollection><dxp:PanelContent ID="PanelContent5" runat="server"><ca:RozclVysledovky ID="ucRozclVysledovky" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<asp:Label ID="lblRozclVysledovkyIVTitle" runat="server" />
<asp:Image ID="imgRozclVysledovkyIV" runat="server" />
<isor:GridViewExt ID="gvRozclVysledovkyIV" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Col0" />
    <dxwgv:GridViewDataTextColumn FieldName="Col1" />
    <dxwgv:GridViewDataTextColumn FieldName="Col2" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblRozclVysledovkyHTitle" runat="server" />
<asp:Image ID="imgRozclVysledovkyH" runat="server" />
<isor:GridViewExt ID="gvRozclVysledovkyH" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Col0" />
    <dxwgv:GridViewDataTextColumn FieldName="Col1" />
    <dxwgv:GridViewDataTextColumn FieldName="Col2" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblRozclVysledovkyB2Title" runat="server" />
<asp:Image ID="imgRozclVysledovkyB2" runat="server" />
<isor:GridViewExt ID="gvRozclVysledovkyB2" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Col0" />
    <dxwgv:GridViewDataTextColumn FieldName="Col1" />
    <dxwgv:GridViewDataTextColumn FieldName="Col2" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
<asp:Panel ID="panJineZavazky" runat="server">
<asp:Label ID="lblLeasTitle" runat="server" />
<asp:Image ID="imgLeas" runat="server" />
<isor:PopupControlExt ID="pcLeas" runat="server" ClientInstanceName="pcLeas"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl2" runat="server"><dxcp:ASPxCallbackPanel ID="cbpLeas" runat="server" OnCallback="cbpLeas_Callback" ClientInstanceName="cbpLeas"><PanelCollection><dxp:PanelContent ID="PanelContent2" runat="server"><ca:Leas ID="ucLeas" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvLeas" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="LeasingovaSpol" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Predmet" />
    <dxwgv:GridViewDataTextColumn FieldName="DatumPorizeni" />
    <dxwgv:GridViewDataTextColumn FieldName="Mena" />
    <dxwgv:GridViewDataTextColumn FieldName="PuvodniVyse" />
    <dxwgv:GridViewDataTextColumn FieldName="KonecnaSpl" />
    <dxwgv:GridViewDataTextColumn FieldName="SplatnostAktRok" />
    <dxwgv:GridViewDataTextColumn FieldName="SplatnostNaslRok" />
    <dxwgv:GridViewDataTextColumn FieldName="SplatnostDalsiRoky" />
    <dxwgv:GridViewDataTextColumn FieldName="Zajisteni" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblZpetnyLeasing" runat="server" />
<asp:Label ID="lblZpetnyLeasingValue" runat="server" />
<asp:Image ID="imgZpetnyLeasing" runat="server" />
<asp:PlaceHolder ID="phZpetnyLeasing" runat="server" />
<asp:Label ID="lblZpetnyLeasingKomentar" runat="server" />
<isor:MemoBoxExt ID="mbZpetnyLeasingKomentar" runat="server" />
<isor:PopupControlExt ID="Popupcontrolext1" runat="server" ClientInstanceName="Popupcontrolext1"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl1" runat="server"><dxcp:ASPxCallbackPanel ID="Aspxcallbackpanel1" runat="server" ClientInstanceName="Aspxcallbackpanel1"><PanelCollection><dxp:PanelContent ID="PanelContent1" runat="server"><ca:Zaruky ID="ucZaruky" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<asp:Label ID="lblPrijateZarukyTitle" runat="server" />
<asp:Image ID="imgPrijateZaruky" runat="server" />
<isor:GridViewExt ID="gvPrijateZaruky" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="NazevRucitelRuceny" />
    <dxwgv:GridViewDataTextColumn FieldName="Col1" />
    <dxwgv:GridViewDataTextColumn FieldName="NazevVeritelBeneficient" />
    <dxwgv:GridViewDataTextColumn FieldName="Col3" />
    <dxwgv:GridViewDataTextColumn FieldName="Col4" />
    <dxwgv:GridViewDataTextColumn FieldName="Col5" />
    <dxwgv:GridViewDataTextColumn FieldName="Col6" />
    <dxwgv:GridViewDataTextColumn FieldName="Col7" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblPoskytnuteZarukyTitle" runat="server" />
<asp:Image ID="imgPoskytnuteZaruky" runat="server" />
<isor:GridViewExt ID="gvPoskytnuteZaruky" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="NazevRucitelRuceny" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRcRucitelRuceny" />
    <dxwgv:GridViewDataTextColumn FieldName="NazevVeritelBeneficient" />
    <dxwgv:GridViewDataTextColumn FieldName="IcoRcVeritelBeneficient" />
    <dxwgv:GridViewDataTextColumn FieldName="Mena" />
    <dxwgv:GridViewDataTextColumn FieldName="Castka" />
    <dxwgv:GridViewDataTextColumn FieldName="PlatnostDo" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblZavPoSplKeStTitle" runat="server" />
<asp:Image ID="imgZavPoSplKeSt" runat="server" />
<isor:PopupControlExt ID="Popupcontrolext2" runat="server" ClientInstanceName="Popupcontrolext2"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl3" runat="server"><dxcp:ASPxCallbackPanel ID="Aspxcallbackpanel2" runat="server" ClientInstanceName="Aspxcallbackpanel2"><PanelCollection><dxp:PanelContent ID="PanelContent3" runat="server"><ca:ZavPoSplKeSt ID="ucZavPoSplKeSt" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvZavPoSplKeSt" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Instituce" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
<asp:Label ID="lblZavNeuvedVRozvTitle" runat="server" />
<asp:Image ID="imgZavNeuvedVRozv" runat="server" />
<isor:PopupControlExt ID="Popupcontrolext3" runat="server" ClientInstanceName="Popupcontrolext3"><ContentCollection><dxpc:PopupControlContentControl ID="PopupControlContentControl4" runat="server"><dxcp:ASPxCallbackPanel ID="Aspxcallbackpanel3" runat="server" ClientInstanceName="Aspxcallbackpanel3"><PanelCollection><dxp:PanelContent ID="PanelContent4" runat="server"><ca:ZavNeuvedVRozv ID="ucZavNeuvedVRozv" runat="server" /></dxp:PanelContent></PanelCollection></dxcp:ASPxCallbackPanel></dxpc:PopupControlContentControl></ContentCollection></isor:PopupControlExt>
<isor:GridViewExt ID="gvZavNeuvedVRozv" runat="server">
  <Columns>
    <dxwgv:GridViewDataTextColumn FieldName="Protistrana" />
    <dxwgv:GridViewDataTextColumn FieldName="IcRc" />
    <dxwgv:GridViewDataTextColumn FieldName="Mena" />
    <dxwgv:GridViewDataTextColumn FieldName="Castka" />
    <dxwgv:GridViewDataTextColumn FieldName="Komentar" />
  </Columns>
</isor:GridViewExt>
</asp:Panel>
</asp:Content>
