<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Smenka_Avalista" %>
    <isor:TextBox ID="tbPrijmeni" runat="server" /><br />
    <isor:TextBox ID="tbJmeno" runat="server" /><br />
    <isor:TextBox ID="tbRCICO" runat="server" /><br />
