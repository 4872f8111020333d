<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_VecMovita" %>
    <asp:Label ID="lblKategorie" runat="server" Text="Kategorie" /> 
    <isor:DropDownList ID="ddlKategorie" runat="server" OnSelectedIndexChanged="ddlKategorie_onselectedindexchanged" AutoPostBack="true" /><br />
    <asp:RadioButtonList ID="rbPodkategorie" runat="server" /><br />
    <asp:Label ID="lblOznaceni" runat="server" Text="Oznaceni" /> 
    <asp:Label ID="lblTyp" runat="server" Text="Typ" /> 
    <isor:TextBox ID="tbOznaceni" runat="server" /><br />
    <isor:TextBox ID="tbTyp" runat="server" /><br />
    <asp:Label ID="lblInventarniCislo" runat="server" Text="Inventarni cislo" /> 
    <asp:Label ID="lblVyrobniCislo" runat="server" Text="Vyrobni cislo" /> 
    <isor:TextBox ID="tbInventarniCislo" runat="server" /><br />
    <isor:TextBox ID="tbVyrobniCislo" runat="server" /><br />
