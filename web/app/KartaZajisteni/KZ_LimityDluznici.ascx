<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_LimityDluznici" %>
    <asp:CheckBox ID="cbZobrazitNeplatne" runat="server" OnCheckedChanged="cbZobrazitNeplatne_CheckedChanged" AutoPostBack="true" /><br />
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvLimitsAndDebutorsList" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvLimitsAndDebutorsList_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:HyperLink ID="hlOdkaz" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
