<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Duplicity_Report" %>
    <asp:PlaceHolder ID="ph" runat="server"></asp:PlaceHolder>
    <asp:Label ID="lblNone" runat="server" Text="None" Visible="false" /> 
