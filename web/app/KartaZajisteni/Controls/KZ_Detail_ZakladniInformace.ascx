<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_ZakladniInformace" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_FinancniZajisteni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_FinancniZajisteni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Nemovitost" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Nemovitost.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Ostatni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Ostatni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Pohledavky" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Pohledavky.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Pojisteni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Pojisteni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Smenky" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Smenky.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_VeciMovite" Src="~/app/KartaZajisteni/Controls/KZ_Detail_VeciMovite.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_ZakladniInformace_Midas_EditMod" Src="~/app/KartaZajisteni/Controls/KZ_Detail_ZakladniInformace_Midas_EditMod.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_ZakladniInformace_Midas_ViewMod" Src="~/app/KartaZajisteni/Controls/KZ_Detail_ZakladniInformace_Midas_ViewMod.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_ZakladniInformace_RealizovanaHodnota" Src="~/app/KartaZajisteni/Controls/KZ_Detail_ZakladniInformace_RealizovanaHodnota.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka.ascx" %>
<%@ Register TagPrefix="kz" TagName="ShowHidePanel" Src="~/app/KartaZajisteni/Controls/ShowHidePanel.ascx" %>
    <kz:ShowHidePanel ID="shPanel" runat="server" />
    <kz:KZ_Detail_Nemovitost ID="kz_detail_nemovitost" runat="server" />
    <kz:KZ_Detail_VeciMovite ID="kz_detail_vecimovite" runat="server" />
    <kz:KZ_Detail_Pohledavky ID="kz_detail_pohledavky" runat="server" />
    <kz:KZ_Detail_Pojisteni ID="kz_detail_pojisteni" runat="server" />
    <kz:KZ_Detail_Smenky ID="kz_detail_smenky" runat="server" />
    <kz:KZ_Detail_FinancniZajisteni ID="kz_detail_financnizajisteni" runat="server" />
    <kz:KZ_Detail_Zaruka ID="kz_detail_zaruka" runat="server" />
    <kz:KZ_Detail_Ostatni ID="kz_detail_ostatni" runat="server" />
    <kz:KZ_Detail_ZakladniInformace_RealizovanaHodnota ID="kz_detail_zakladniinformace_realizovanahodnota" runat="server" />
    <asp:PlaceHolder ID="phEditace" runat="server">
        <kz:KZ_Detail_ZakladniInformace_Midas_EditMod ID="kz_detail_zakladniinformace_midas_editmod" runat="server" />
    </asp:PlaceHolder>
    <asp:PlaceHolder ID="phPohled" runat="server">
        <kz:KZ_Detail_ZakladniInformace_Midas_ViewMod ID="kz_detail_zakladniinformace_midas_viewmod" runat="server" />
    </asp:PlaceHolder>
