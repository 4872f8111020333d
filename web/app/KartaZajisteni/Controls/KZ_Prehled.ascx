<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Prehled" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled_Avaliste" Src="~/app/KartaZajisteni/Controls/KZ_Prehled_Avaliste.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled_Dluznici" Src="~/app/KartaZajisteni/Controls/KZ_Prehled_Dluznici.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled_Nemovitosti" Src="~/app/KartaZajisteni/Controls/KZ_Prehled_Nemovitosti.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled_Poskytovatel" Src="~/app/KartaZajisteni/Controls/KZ_Prehled_Poskytovatel.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Prehled_Seznam" Src="~/app/KartaZajisteni/Controls/KZ_Prehled_Seznam.ascx" %>
    <kz:KZ_Prehled_Seznam ID="kz_prehled_seznam" runat="server" OnSelectedCard="kz_prehled_seznam_OnSelectedCard" OnViewedCard="kz_prehled_seznam_OnViewedCard" OnDataNeeded="kz_prehled_seznam_ondataneeded" />
    <kz:KZ_Prehled_Dluznici ID="kz_prehled_dluznici" runat="server" />
    <kz:KZ_Prehled_Poskytovatel ID="kz_prehled_poskytovatel" runat="server" />
    <kz:KZ_Prehled_Nemovitosti ID="kz_prehled_nemovitosti" runat="server" />
    <kz:KZ_Prehled_Avaliste ID="kz_prehled_avaliste" runat="server" />
    <asp:Button ID="btnNew" runat="server" Text="New" CausesValidation="false" OnClick="btnNew_Click" />
    <asp:Button ID="btnBack" runat="server" Text="Back" CausesValidation="false" OnClick="btnBack_Click" />
