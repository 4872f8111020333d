<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Nemovitost_LV" %>
    <asp:Repeater ID="repNemList" runat="server" OnItemDataBound="repNemList_ItemDataBound"><ItemTemplate>
        <div class="kz-lv">
            <asp:Label ID="lblKatastr" runat="server" /> <asp:Label ID="lblObec" runat="server" /> <asp:Label ID="lblLv" runat="server" />
            <asp:GridView ID="gvDetails" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvDetails_RowDataBound"><Columns><asp:TemplateField><ItemTemplate><asp:Label ID="lblTyp" runat="server" /> <asp:Label ID="lblEvidence" runat="server" /> <asp:Label ID="lblCast" runat="server" /> <asp:Label ID="lblParcela" runat="server" /> <asp:Label ID="lblJednotka" runat="server" /> <asp:Label ID="lblPopisne" runat="server" /> <asp:Label ID="lblPravo" runat="server" /></ItemTemplate></asp:TemplateField></Columns></asp:GridView>
        </div>
    </ItemTemplate></asp:Repeater>
