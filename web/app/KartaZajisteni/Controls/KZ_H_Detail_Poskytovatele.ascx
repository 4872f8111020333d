<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Poskytovatele" %>
    <asp:GridView ID="gvPoskytovatele" runat="server" />
