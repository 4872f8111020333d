<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_Statni" %>
    <asp:Label ID="lblTypRucitele" runat="server" Text="Typ rucitele" /> 
    <asp:Label ID="lblStat" runat="server" Text="Stat" /> 
    <isor:DropDownList ID="ddlTypRucitele" runat="server" /><br />
    <isor:TextBox ID="tbStat" runat="server" /><br />
