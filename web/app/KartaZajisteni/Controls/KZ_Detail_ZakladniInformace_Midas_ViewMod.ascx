<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_ZakladniInformace_Midas_ViewMod" %>
    <asp:Label ID="lblMidas" runat="server" Text="Midas" /> 
    <asp:Label ID="lblKodLA" runat="server" Text="Kod la" /> 
    <asp:Label ID="lblCisloZajisteni" runat="server" Text="Cislo zajisteni" /> 
    <asp:Label ID="lblDiskont" runat="server" Text="Diskont" /> 
    <isor:TextBox ID="txtMidas" runat="server" /><br />
    <isor:TextBox ID="txtKodLA" runat="server" /><br />
    <isor:TextBox ID="txtCisloZajisteni" runat="server" /><br />
    <isor:TextBox ID="txtDiskont" runat="server" /><br />
    <asp:Label ID="lblNCV_CZK" runat="server" Text="Ncv czk" /> 
    <asp:Label ID="lblNCV_EUR" runat="server" Text="Ncv eur" /> 
    <asp:Label ID="lblRV_CZK" runat="server" Text="Rv czk" /> 
    <asp:Label ID="lblRV_EUR" runat="server" Text="Rv eur" /> 
    <isor:ExtendedTextBox ID="txtNCV_CZK" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtNCV_EUR" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtRV_CZK" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtRV_EUR" runat="server" /><br />
    <asp:Label ID="lblHRL_CZK" runat="server" Text="Hrl czk" /> 
    <asp:Label ID="lblHRL_EUR" runat="server" Text="Hrl eur" /> 
    <asp:Label ID="lblARV_CZK" runat="server" Text="Arv czk" /> 
    <asp:Label ID="lblARV_EUR" runat="server" Text="Arv eur" /> 
    <isor:ExtendedTextBox ID="txtHRL_CZK" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtHRL_EUR" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtARV_CZK" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtARV_EUR" runat="server" /><br />
