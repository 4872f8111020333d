<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Smenka_Avalist" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblAvalistaPC" runat="server" Text="Avalista pc" /> 
    <asp:Label ID="lblAvalistaNazevPrijmeni" runat="server" Text="Avalista nazev prijmeni" /> 
    <asp:Label ID="lblAvalistaIcRc" runat="server" Text="Avalista ic rc" /> 
    <isor:TextBox ID="txtAvalistaNazevPrijmeni" runat="server" /><br />
    <isor:TextBox ID="txtAvalistaIcRc" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvAvalistaNazevPrijmeni" runat="server" ControlToValidate="txtAvalistaNazevPrijmeni" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatAvalistu" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <asp:Label ID="lblLimitZavazku" runat="server" Text="Limit zavazku" /> 
    <asp:Label ID="lblCastka" runat="server" Text="Castka" /> 
    <asp:Label ID="lblMena" runat="server" Text="Mena" /> 
    <isor:DropDownList ID="ddlLimitZavazku" runat="server" /><br />
    <isor:TextBox ID="txtCastka" runat="server" /><br />
    <isor:DropDownList ID="ddlMena" runat="server" /><br />
    <isor:TextBox ID="txtIdAvalista" runat="server" /><br />
