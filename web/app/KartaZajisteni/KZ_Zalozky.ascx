<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Zalozky" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail" Src="~/app/KartaZajisteni/Controls/KZ_Detail.ascx" %>
    <kz:KZ_Detail ID="kz_detail" runat="server" />
