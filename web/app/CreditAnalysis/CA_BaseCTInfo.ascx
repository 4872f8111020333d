<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.CreditAnalysis.Web.Controls.CA_BaseCTInfo" %>
<isor:Styles ID="cssCa" runat="server" />
<isor:LabelExt ID="lblPopisTransakce" runat="server" />
<isor:ExtendedTextBox ID="mbPopisTransakce" runat="server" />
<asp:HyperLink ID="hlZakladniInformace" runat="server" />
<asp:Label ID="lblZakladniInformace_Stav" runat="server" />
<asp:Label ID="lblZakladniInformace_Vlozil" runat="server" />
<asp:Label ID="lblZakladniInformace_Vlozeno" runat="server" />
<asp:Label ID="lblZakladniInformace_Zmenil" runat="server" />
<asp:Label ID="lblZakladniInformace_Zmeneno" runat="server" />
<asp:HyperLink ID="hlTypProcesu" runat="server" />
<asp:Label ID="lblTypProcesu_Stav" runat="server" />
<asp:Label ID="lblTypProcesu_Vlozil" runat="server" />
<asp:Label ID="lblTypProcesu_Vlozeno" runat="server" />
<asp:Label ID="lblTypProcesu_Zmenil" runat="server" />
<asp:Label ID="lblTypProcesu_Zmeneno" runat="server" />
<asp:HyperLink ID="hlKOKriteria" runat="server" />
<asp:Label ID="lblKOKriteria_Stav" runat="server" />
<asp:Label ID="lblKOKriteria_Vlozil" runat="server" />
<asp:Label ID="lblKOKriteria_Vlozeno" runat="server" />
<asp:Label ID="lblKOKriteria_Zmenil" runat="server" />
<asp:Label ID="lblKOKriteria_Zmeneno" runat="server" />
<asp:HyperLink ID="hlRedFlags" runat="server" />
<asp:Label ID="lblRedFlags_Stav" runat="server" />
<asp:Label ID="lblRedFlags_Vlozil" runat="server" />
<asp:Label ID="lblRedFlags_Vlozeno" runat="server" />
<asp:Label ID="lblRedFlags_Zmenil" runat="server" />
<asp:Label ID="lblRedFlags_Zmeneno" runat="server" />
<asp:HyperLink ID="hlUcetniData" runat="server" />
<asp:Label ID="lblUcetniData_Stav" runat="server" />
<asp:Label ID="lblUcetniData_Vlozit" runat="server" />
<asp:Label ID="lblUcetniData_Vlozeno" runat="server" />
<asp:Label ID="lblUcetniData_Zmenil" runat="server" />
<asp:Label ID="lblUcetniData_Zmeneno" runat="server" />
<asp:HyperLink ID="hlPregrading" runat="server" />
<asp:Label ID="lblPregrading_Stav" runat="server" />
<asp:Label ID="lblPregrading_Vlozil" runat="server" />
<asp:Label ID="lblPregrading_Vlozeno" runat="server" />
<asp:Label ID="lblPregrading_Zmenil" runat="server" />
<asp:Label ID="lblPregrading_Zmeneno" runat="server" />
<asp:HyperLink ID="hlLimitKalkulacka" runat="server" />
<asp:Label ID="lblLimitKalkulacka_Stav" runat="server" />
<asp:Label ID="lblLimitKalkulacka_Vlozil" runat="server" />
<asp:Label ID="lblLimitKalkulacka_Vlozeno" runat="server" />
<asp:Label ID="lblLimitKalkulacka_Zmenil" runat="server" />
<asp:Label ID="lblLimitKalkulacka_Zmeneno" runat="server" />
<asp:HyperLink ID="hlTypAnalyzy" runat="server" />
<asp:Label ID="lblTypAnalyzy_Stav" runat="server" />
<asp:Label ID="lblTypAnalyzy_Vlozil" runat="server" />
<asp:Label ID="lblTypAnalyzy_Vlozeno" runat="server" />
<asp:Label ID="lblTypAnalyzy_Zmenil" runat="server" />
<asp:Label ID="lblTypAnalyzy_Zmeneno" runat="server" />
<asp:HyperLink ID="hlZadost" runat="server" />
<asp:Label ID="lblZadost_Stav" runat="server" />
<asp:Label ID="lblZadost_Vlozil" runat="server" />
<asp:Label ID="lblZadost_Vlozeno" runat="server" />
<asp:Label ID="lblZadost_Zmenil" runat="server" />
<asp:Label ID="lblZadost_Zmeneno" runat="server" />
<asp:HyperLink ID="hlPrilohy" runat="server" />
<asp:Label ID="lblPrilohy_Stav" runat="server" />
<asp:Label ID="lblPrilohy_Vlozil" runat="server" />
<asp:Label ID="lblPrilohy_Vlozeno" runat="server" />
<asp:Label ID="lblPrilohy_Zmenil" runat="server" />
<asp:Label ID="lblPrilohy_Zmeneno" runat="server" />
<asp:PlaceHolder ID="phMainQN" runat="server" />
<asp:PlaceHolder ID="phQn" runat="server" />
<asp:Panel ID="panButtonsLeft" runat="server">
<isor:IsorButton ID="btnCT" runat="server" OnClick="btnCT_Click" />
<isor:IsorButton ID="btnRequest" runat="server" OnClick="btnRequest_Click" />
</asp:Panel>
<asp:Panel ID="panButtons" runat="server">
<isor:IsorButton ID="btnModify" runat="server" OnClick="btnModify_Click" />
<isor:IsorButton ID="btnSave" runat="server" OnClick="btnSave_Click" />
<isor:IsorButton ID="btnCancel" runat="server" OnClick="btnCancel_Click" />
</asp:Panel>
