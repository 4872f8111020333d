<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenka_Avalist" %>
    <asp:GridView ID="gvAvaliste" runat="server" />
