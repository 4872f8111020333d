<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenka" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Smenka_Avalist" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Smenka_Avalist.ascx" %>
    <asp:Label ID="lblPocetAvalistu" runat="server" Text="Pocet avalistu" /> 
    <isor:HistoryTextBox ID="ddlPocetAvalistu" runat="server" /><br />
    <kz:KZ_H_Detail_Smenka_Avalist ID="actualAvalists" runat="server" />
    <kz:KZ_H_Detail_Smenka_Avalist ID="historyAvalists" runat="server" />
