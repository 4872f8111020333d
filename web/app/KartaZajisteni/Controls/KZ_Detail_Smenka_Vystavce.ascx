<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Smenka_Vystavce" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblVystavceNazevPrijmeni" runat="server" Text="Vystavce nazev prijmeni" /> 
    <asp:Label ID="lblVystavceIcRc" runat="server" Text="Vystavce ic rc" /> 
    <isor:TextBox ID="txtVystavceNazevPrijmeni" runat="server" /><br />
    <isor:TextBox ID="txtVstavceIcRc" runat="server" /><br />
    <asp:RequiredFieldValidator ID="rfvVystavceNazevPrijmeni" runat="server" ControlToValidate="txtVystavceNazevPrijmeni" ErrorMessage="*" Display="Dynamic" />
    <kz:PopupWindow ID="btnVyhledatVystavce" runat="server" OnCancel_Click="OnCancel_Click"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="VyberPartnera_Done" /></PopupContent></kz:PopupWindow>
    <isor:TextBox ID="txtIdVystavce" runat="server" /><br />
