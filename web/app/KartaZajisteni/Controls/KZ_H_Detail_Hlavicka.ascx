<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Hlavicka" %>
    <asp:Label ID="lblNazev" runat="server" Text="Nazev" /> 
    <asp:Label ID="lblKodZajisteni" runat="server" Text="Kod zajisteni" /> 
    <asp:Label ID="lblVerze" runat="server" Text="Verze" /> 
    <asp:Label ID="lblSemafor" runat="server" Text="Semafor" /> 
    <isor:HistoryTextBox ID="txtNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="txtKodZajisteni" runat="server" /><br />
    <isor:HistoryTextBox ID="txtVerze" runat="server" /><br />
    <asp:Image ID="imgZelena" runat="server" ImageUrl="~/images/i_help.gif" />
    <asp:Image ID="imgCervena" runat="server" ImageUrl="~/images/i_help.gif" />
    <asp:Label ID="lblSkupinaZajisteni" runat="server" Text="Skupina zajisteni" /> 
    <asp:Label ID="lblStav" runat="server" Text="Stav" /> 
    <asp:Label ID="lblEditovano" runat="server" Text="Editovano" /> 
    <asp:Label ID="lblEditor" runat="server" Text="Editor" /> 
    <isor:HistoryTextBox ID="ddlSkupinaZajisteni" runat="server" /><br />
    <isor:HistoryTextBox ID="txtStav" runat="server" /><br />
    <isor:HistoryTextBox ID="txtEditovano" runat="server" /><br />
    <isor:HistoryTextBox ID="txtEditor" runat="server" /><br />
    <asp:Label ID="lblTypZajisteni" runat="server" Text="Typ zajisteni" /> 
    <asp:Label ID="lblUznatelnostBaselII" runat="server" Text="Uznatelnost basel ii" /> 
    <asp:Label ID="lblSparovanaS" runat="server" Text="Sparovana s" /> 
    <isor:HistoryTextBox ID="ddlTypZajisteni" runat="server" /><br />
    <isor:HistoryTextBox ID="ddlUznatelnostBaselII" runat="server" /><br />
    <isor:HistoryTextBox ID="txtSparovanaS" runat="server" /><br />
    <asp:Label ID="lblPopis" runat="server" Text="Popis" /> 
    <asp:Label ID="lblNahradila" runat="server" Text="Nahradila" /> 
    <isor:HistoryTextBox ID="txtPopis" runat="server" /><br />
    <isor:HistoryTextBox ID="txtNahradila" runat="server" /><br />
