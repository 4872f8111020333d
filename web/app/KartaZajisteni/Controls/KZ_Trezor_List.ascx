<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Trezor_List" %>
    <asp:Panel ID="pnlScroll" runat="server"></asp:Panel>
    <asp:GridView ID="gvTrezorList" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTrezorList_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:HyperLink ID="hlItem" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
