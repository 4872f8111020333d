<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Nemovitost_LVpopup" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
    <asp:Panel ID="KZ_popup" runat="server"></asp:Panel>
    <asp:UpdatePanel ID="UpdatePanel_LV" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Panel ID="Panel_LV" runat="server"></asp:Panel>
    <asp:Label ID="lblKraj" runat="server" Text="Kraj" /> 
    <asp:Label ID="lblOkres" runat="server" Text="Okres" /> 
    <asp:Label ID="lblObec" runat="server" Text="Obec" /> 
    <isor:ExtendedDropDownList ID="ddlKraj" runat="server" OnSelectedIndexChanged="ddlKraj_SelectedIndexChanged" AutoPostBack="true" /><br />
    <isor:ExtendedDropDownList ID="ddlOkres" runat="server" OnSelectedIndexChanged="ddlOkres_SelectedIndexChanged" AutoPostBack="true" /><br />
    <isor:ExtendedDropDownList ID="ddlObec" runat="server" OnSelectedIndexChanged="ddlObec_SelectedIndexChanged" AutoPostBack="true" /><br />
    <asp:Label ID="lblKatastr" runat="server" Text="Katastr" /> 
    <asp:Label ID="lblLv" runat="server" Text="Lv" /> 
    <isor:ExtendedDropDownList ID="ddlKatastr" runat="server" /><br />
    <isor:ExtendedTextBox ID="tbLv" runat="server" /><br />
    <asp:Button ID="btnSave" runat="server" Text="Save" CausesValidation="false" OnClick="btnSave_Click" />
    <asp:Button ID="btnSaveNew" runat="server" Text="SaveNew" CausesValidation="false" OnClick="btnSaveNew_Click" />
    <kz:MessageBox ID="msgAlert" runat="server" OnMessageBoxResult="msgAlert_MessageBoxResult" />
    <input type="button" id="Dummy_popup" runat="server" style="display:none" />
    <ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender_popup" runat="server" TargetControlID="Dummy_popup" PopupControlID="Panel_LV" />
