<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Supervize" %>
    <asp:Label ID="lblTooManyItems" runat="server" Text="Too many items" Visible="false" /> 
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvPropertySupervisionList" runat="server" AutoGenerateColumns="false" OnRowCommand="gvPropertySupervisionList_RowCommand" OnRowDataBound="gvPropertySupervisionList_ItemDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:HyperLink ID="hlSupervize" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
