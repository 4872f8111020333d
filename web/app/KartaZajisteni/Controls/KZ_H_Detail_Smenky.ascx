<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenky" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Smenka" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Smenka.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Smenka_Vystavce" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Smenka_Vystavce.ascx" %>
    <kz:KZ_H_Detail_Smenka ID="Kz_detail_smenka" runat="server" />
    <kz:KZ_H_Detail_Smenka_Vystavce ID="kz_detail_smenka_vystavce" runat="server" />
