<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_ZakladniInformace" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_FinancniZajisteni" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_FinancniZajisteni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Nemovitost" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Nemovitost.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Pohledavky" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Pohledavky.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Pojisteni" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Pojisteni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Smenky" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Smenky.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_VeciMovite" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_VeciMovite.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_ZakladniInformace_Midas_ViewMod" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_ZakladniInformace_Midas_ViewMod.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Zaruka" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Zaruka.ascx" %>
<%@ Register TagPrefix="kz" TagName="ShowHidePanel" Src="~/app/KartaZajisteni/Controls/ShowHidePanel.ascx" %>
    <kz:ShowHidePanel ID="shPanel" runat="server" />
    <kz:KZ_H_Detail_Nemovitost ID="kz_detail_nemovitost" runat="server" />
    <kz:KZ_H_Detail_VeciMovite ID="kz_detail_vecimovite" runat="server" />
    <kz:KZ_H_Detail_Pohledavky ID="kz_detail_pohledavky" runat="server" />
    <kz:KZ_H_Detail_Pojisteni ID="kz_detail_pojisteni" runat="server" />
    <kz:KZ_H_Detail_Smenky ID="kz_detail_smenky" runat="server" />
    <kz:KZ_H_Detail_FinancniZajisteni ID="kz_detail_financnizajisteni" runat="server" />
    <kz:KZ_H_Detail_Zaruka ID="kz_detail_zaruka" runat="server" />
    <kz:KZ_H_Detail_ZakladniInformace_Midas_ViewMod ID="kz_detail_zakladniinformace_midas_viewmod" runat="server" />
