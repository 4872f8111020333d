<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_H_Test" %>
    <asp:Label ID="lblTest" runat="server" Text="Test" /> 
    <isor:HistoryTextBox ID="HistoryTextBox2" runat="server" /><br />
