<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_FinancniZajisteni" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_FinancniZajisteni_CennePapiry" Src="~/app/KartaZajisteni/Controls/Detail_FinancniZajisteni/CennePapiry/KZ_H_Detail_FinancniZajisteni_CennePapiry.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList" Src="~/app/KartaZajisteni/Controls/Detail_FinancniZajisteni/CennePapiry/KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" Src="~/app/KartaZajisteni/Controls/Detail_FinancniZajisteni/Ucet/KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Ostatni" Src="~/app/KartaZajisteni/Historie/KZ_H_Detail_Ostatni.ascx" %>
    <kz:KZ_H_Detail_FinancniZajisteni_Ucet_BU_TU ID="KZ_Detail_FinancniZajisteni_Ucet_BU_TU" runat="server" />
    <kz:KZ_H_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku ID="KZ_Detail_FinancniZajisteni_Ucet_SpoluucastNaRiziku" runat="server" />
    <kz:KZ_H_Detail_FinancniZajisteni_CennePapiry_PodilovyList ID="KZ_Detail_FinancniZajisteni_CennePapiry_PodilovyList" runat="server" />
    <kz:KZ_H_Detail_FinancniZajisteni_CennePapiry ID="KZ_Detail_FinancniZajisteni_CennePapiry" runat="server" />
    <kz:KZ_H_Detail_Ostatni ID="KZ_Detail_Ostatni" runat="server" />
