<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.DatePickerOld" %>
    <asp:PlaceHolder ID="phEnabled" runat="server"></asp:PlaceHolder>
    <asp:PlaceHolder ID="phDisabled" runat="server"></asp:PlaceHolder>
    <isor:TextBox ID="datepicker" runat="server" /><br />
