<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.IdentifikaceOsoby" %>
    <asp:Label ID="lblPrijmeni" runat="server" Text="Prijmeni" /> 
    <asp:Label ID="lblJmeno" runat="server" Text="Jmeno" /> 
    <asp:Label ID="lblRC" runat="server" Text="Rc" /> 
    <isor:TextBox ID="tbPrijmeni" runat="server" /><br />
    <isor:TextBox ID="tbJmeno" runat="server" /><br />
    <isor:TextBox ID="tbRC" runat="server" /><br />
