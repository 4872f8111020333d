<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Smenka" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Smenka_Avalist" Src="~/app/KartaZajisteni/Controls/KZ_Detail_Smenka_Avalist.ascx" %>
    <asp:Label ID="lblPocetAvalistu" runat="server" Text="Pocet avalistu" /> 
    <isor:DropDownList ID="ddlPocetAvalistu" runat="server" OnSelectedIndexChanged="ddlPocetAvalistu_SelectedIndexChanged" AutoPostBack="true" /><br />
    <asp:Panel ID="phAvaliste" runat="server"></asp:Panel>
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId0" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId1" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId2" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId3" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId4" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId5" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId6" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId7" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId8" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId9" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId10" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId11" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId12" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId13" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId14" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId15" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId16" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId17" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId18" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId19" runat="server" />
    <kz:KZ_Detail_Smenka_Avalist ID="uniqueAvalistId20" runat="server" />
