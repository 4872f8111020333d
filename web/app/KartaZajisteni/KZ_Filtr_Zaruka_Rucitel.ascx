<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Rucitel" %>
    <asp:Label ID="lblPrijmeni" runat="server" Text="Prijmeni" /> 
    <asp:Label ID="lblJmeno" runat="server" Text="Jmeno" /> 
    <asp:Label ID="lblRCICO" runat="server" Text="Rcico" /> 
    <isor:TextBox ID="tbPrijmeni" runat="server" /><br />
    <isor:TextBox ID="tbJmeno" runat="server" /><br />
    <isor:TextBox ID="tbRCICO" runat="server" /><br />
    <asp:Label ID="lblPravo" runat="server" Text="Pravo" /> 
    <isor:DropDownList ID="ddlPravo" runat="server" /><br />
