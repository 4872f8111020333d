<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Partner_Vyber" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
    <asp:Label ID="lblNazevPrijmeni" runat="server" Text="Nazev prijmeni" /> 
    <asp:Label ID="lblJmeno" runat="server" Text="Jmeno" /> 
    <asp:Label ID="lblIcoRc" runat="server" Text="Ico rc" /> 
    <asp:TextBox ID="tbNazevPrijmeni" runat="server" /><br />
    <asp:TextBox ID="tbJmeno" runat="server" /><br />
    <asp:TextBox ID="tbIcoRc" runat="server" /><br />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblInfoMessage" runat="server" /> 
    <asp:GridView ID="gvPartneri" runat="server" AutoGenerateColumns="false" DataKeyNames="Id" OnRowCreated="gvPartneri_RowCreated"><Columns><asp:TemplateField><ItemTemplate><asp:Literal ID="gvSelector" runat="server" /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="NazevPrijmeni" HeaderText="Název/Příjmení" /><asp:BoundField DataField="Jmeno" HeaderText="Jméno" /><asp:BoundField DataField="IcoRc" HeaderText="IČO/RČ" /></Columns></asp:GridView>
    <asp:Button ID="btnVybratPartnery" runat="server" Text="VybratPartnery" CausesValidation="false" OnClick="btnVybratPartnery_Click" />
    <asp:Button ID="btnVyhledat" runat="server" Text="Vyhledat" CausesValidation="false" OnClick="btnVyhledat_Click" />
    <kz:MessageBox ID="msgAlert" runat="server" />
