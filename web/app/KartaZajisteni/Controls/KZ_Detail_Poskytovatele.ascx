<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Poskytovatele" %>
<%@ Register TagPrefix="kz" TagName="KZ_Partner_Vyber" Src="~/app/KartaZajisteni/Controls/KZ_Partner_Vyber.ascx" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
<%@ Register TagPrefix="kz" TagName="PopupWindow" Src="~/app/KartaZajisteni/Controls/Obecne/PopupWindow.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="gvPoskytovatele" runat="server" AutoGenerateColumns="false" DataKeyNames="Uid" OnRowCreated="gvPoskytovatele_RowCreated"><Columns><asp:TemplateField><ItemTemplate><asp:Literal ID="gvSelector" runat="server" /></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="Poskytovatel"><ItemTemplate><%# Eval("Partner.NazevPrijmeni") %> <%# Eval("Partner.Jmeno") %></ItemTemplate></asp:TemplateField><asp:TemplateField HeaderText="IČO/RČ"><ItemTemplate><%# Eval("Partner.IcoRc") %></ItemTemplate></asp:TemplateField><asp:BoundField DataField="PlatnostOd" HeaderText="Platnost od" DataFormatString="{0:d}" /><asp:BoundField DataField="PlatnostDo" HeaderText="Platnost do" DataFormatString="{0:d}" /></Columns></asp:GridView>
    <asp:CheckBox ID="cbVcetneZneplatnenych" runat="server" OnCheckedChanged="cbVcetneZneplatnenych_Change" AutoPostBack="true" /><br />
    <asp:PlaceHolder ID="phEditMode" runat="server">
        <asp:Button ID="btnOdebrat" runat="server" Text="Odebrat" CausesValidation="false" OnClick="btnOdebrat_Click" />
        <kz:PopupWindow ID="popupWindow" runat="server"><PopupContent><kz:KZ_Partner_Vyber ID="KZ_Partner_Vyber1" runat="server" OnVybratPartnery_Click="pvVybratPartnery_Click" /></PopupContent></kz:PopupWindow>
    </asp:PlaceHolder>
    <kz:MessageBox ID="msgZneplatnit" runat="server" />
