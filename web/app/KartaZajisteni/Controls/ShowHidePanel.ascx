<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.ShowHidePanel" %>
    <asp:HiddenField ID="hdHidden" runat="server" /><br />
    <img id="imgMinus" runat="server" alt="" />
    <img id="imgPlus" runat="server" alt="" />
    <asp:Label ID="lblName" runat="server" Text="Name" /> 
