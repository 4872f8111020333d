<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Zaruka_StatniInstituce" %>
    <asp:Label ID="lblTypRucitele" runat="server" Text="Typ rucitele" /> 
    <asp:Label ID="lblStat" runat="server" Text="Stat" /> 
    <isor:DropDownList ID="ddlTypRucitele" runat="server" /><br />
    <isor:TextBox ID="tbStat" runat="server" /><br />
    <asp:Label ID="lblStatInstituceNazev" runat="server" Text="Stat instituce nazev" /> 
    <asp:Label ID="lblStatInstituceIC" runat="server" Text="Stat instituce ic" /> 
    <isor:TextBox ID="tbStatInstituceNazev" runat="server" /><br />
    <isor:TextBox ID="tbStatInstituceIC" runat="server" /><br />
