<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Zaruka" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_Banky" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_Banky.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_Financni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_Financni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_Ruceni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_Ruceni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_Spoludluznik" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_Spoludluznik.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_StatniZarukaOstatni" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_StatniZarukaOstatni.ascx" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Zaruka_StatniZarukaZeZakona" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Zaruka_StatniZarukaZeZakona.ascx" %>
    <kz:KZ_Detail_Zaruka_Banky ID="ctrlKZ_Detail_Zaruka_Banky" runat="server" />
    <kz:KZ_Detail_Zaruka_Ruceni ID="ctrlKZ_Detail_Zaruka_Ruceni" runat="server" />
    <kz:KZ_Detail_Zaruka_StatniZarukaZeZakona ID="ctrlKZ_Detail_Zaruka_StatniZarukaZeZakona" runat="server" />
    <kz:KZ_Detail_Zaruka_StatniZarukaOstatni ID="ctrlKZ_Detail_Zaruka_StatniZarukaOstatni" runat="server" />
    <kz:KZ_Detail_Zaruka_Spoludluznik ID="ctrlKZ_Detail_Zaruka_Spoludluznik" runat="server" />
    <kz:KZ_Detail_Zaruka_Financni ID="ctrlKZ_Detail_Zaruka_Financni" runat="server" />
