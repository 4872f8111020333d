<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.KZ_Filtr_Nemovitost" %>
    <asp:Label ID="lblKraj" runat="server" Text="Kraj" /> 
    <asp:Label ID="lblOkres" runat="server" Text="Okres" /> 
    <asp:Label ID="lblObec" runat="server" Text="Obec" /> 
    <asp:Label ID="lblKatastr" runat="server" Text="Katastr" /> 
    <isor:DropDownList ID="ddlKraj" runat="server" OnSelectedIndexChanged="ddlKraj_SelectedIndexChanged" AutoPostBack="true" /><br />
    <isor:DropDownList ID="ddlOkres" runat="server" OnSelectedIndexChanged="ddlOkres_SelectedIndexChanged" AutoPostBack="true" /><br />
    <isor:DropDownList ID="ddlObec" runat="server" OnSelectedIndexChanged="ddlObec_SelectedIndexChanged" AutoPostBack="true" /><br />
    <isor:DropDownList ID="ddlKatastr" runat="server" /><br />
    <asp:Label ID="lblCisloLV" runat="server" Text="Cislo lv" /> 
    <asp:Label ID="lblCisloParcely" runat="server" Text="Cislo parcely" /> 
    <asp:Label ID="lblCisloPopisne" runat="server" Text="Cislo popisne" /> 
    <asp:Label ID="lblCisloJednotky" runat="server" Text="Cislo jednotky" /> 
    <isor:TextBox ID="tbCisloLV" runat="server" /><br />
    <isor:TextBox ID="tbCisloParcely" runat="server" /><br />
    <isor:TextBox ID="tbCisloPopisne" runat="server" /><br />
    <isor:TextBox ID="tbCisloJednotky" runat="server" /><br />
