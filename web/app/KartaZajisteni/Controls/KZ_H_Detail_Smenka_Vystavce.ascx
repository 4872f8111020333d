<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Smenka_Vystavce" %>
    <asp:Label ID="lblVystavceNazevPrijmeni" runat="server" Text="Vystavce nazev prijmeni" /> 
    <asp:Label ID="lblVystavceIcoRc" runat="server" Text="Vystavce ico rc" /> 
    <isor:HistoryTextBox ID="txtVystavceNazevPrijmeni" runat="server" /><br />
    <isor:HistoryTextBox ID="txtVystavceIcoRc" runat="server" /><br />
