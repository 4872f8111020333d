<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_ZakladniInformace_Midas_EditMod" %>
<%@ Register TagPrefix="kz" TagName="MessageBox" Src="~/app/KartaZajisteni/Obecne/MessageBox.ascx" %>
    <asp:Label ID="lblMidas" runat="server" Text="Midas" /> 
    <asp:Label ID="lblKodLA" runat="server" Text="Kod la" /> 
    <asp:Label ID="lblCisloZajisteni" runat="server" Text="Cislo zajisteni" /> 
    <asp:Label ID="lblDiskont" runat="server" Text="Diskont" /> 
    <isor:DropDownList ID="ddlMidas" runat="server" /><br />
    <isor:TextBox ID="txtKodLA" runat="server" /><br />
    <isor:TextBox ID="txtCisloZajisteni" runat="server" /><br />
    <isor:ExtendedTextBox ID="txtDiskont" runat="server" /><br />
    <asp:Label ID="lblNCV" runat="server" Text="Ncv" /> 
    <asp:Label ID="lblNCVMena" runat="server" Text="Ncvmena" /> 
    <isor:TextBox ID="txtNCV" runat="server" /><br />
    <isor:DropDownList ID="ddlNCVMena" runat="server" /><br />
    <isor:CurrencyCustomValidator ID="rfvNCVMena" runat="server" ControlToValidate="ddlNCVMena" AmmountControl="txtNCV" /><br />
    <asp:Label ID="lblHRL" runat="server" Text="Hrl" /> 
    <asp:Label ID="lblHRLMena" runat="server" Text="Hrlmena" /> 
    <asp:Label ID="lblARV" runat="server" Text="Arv" /> 
    <asp:Label ID="lblARVMena" runat="server" Text="Arvmena" /> 
    <isor:TextBox ID="txtHRL" runat="server" /><br />
    <isor:DropDownList ID="ddlHRLMena" runat="server" /><br />
    <isor:CurrencyCustomValidator ID="rfvHRLMena" runat="server" ControlToValidate="ddlHRLMena" AmmountControl="txtHRL" /><br />
    <isor:TextBox ID="txtARV" runat="server" /><br />
    <isor:DropDownList ID="ddlARVMena" runat="server" /><br />
    <isor:CurrencyCustomValidator ID="rfvARVMena" runat="server" ControlToValidate="ddlARVMena" AmmountControl="txtARV" /><br />
    <kz:MessageBox ID="msgMessageBox" runat="server" />
