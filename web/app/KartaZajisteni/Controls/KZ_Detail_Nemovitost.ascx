<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_Detail_Nemovitost" %>
<%@ Register TagPrefix="kz" TagName="KZ_Detail_Nemovitost_List" Src="~/app/KartaZajisteni/Controls/Nemo/KZ_Detail_Nemovitost_List.ascx" %>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <kz:KZ_Detail_Nemovitost_List ID="KZ_NemovitostList" runat="server" IsRcb="true" />
    <asp:Label ID="lblUzitnaPlochCelkem" runat="server" Text="Uzitna ploch celkem" /> 
    <asp:Label ID="lblVymeraPozemku" runat="server" Text="Vymera pozemku" /> 
    <asp:Label ID="lblPocetBytovychJednotiek" runat="server" Text="Pocet bytovych jednotiek" /> 
    <asp:Label ID="lblZastavenaPlochaCelkem" runat="server" Text="Zastavena plocha celkem" /> 
    <isor:TextBox ID="txtUzitnaPlochCelkem" runat="server" /><br />
    <isor:TextBox ID="txtVymeraPozemku" runat="server" /><br />
    <isor:TextBox ID="txtPocetBytovychJednotiek" runat="server" /><br />
    <isor:TextBox ID="txtZastavenaPlochaCelkem" runat="server" /><br />
    <asp:Label ID="lblReasonCode" runat="server" Text="Reason code" /> 
    <asp:Label ID="lblCisloPojistneSmlouvy" runat="server" Text="Cislo pojistne smlouvy" /> 
    <isor:TextBox ID="tbReasonCode" runat="server" /><br />
    <isor:TextBox ID="tbCisloPojistneSmlouvy" runat="server" /><br />
    <asp:Label ID="lblStrojSoucasti" runat="server" Text="Stroj soucasti" /> 
    <asp:Label ID="lblRezervacePrava" runat="server" Text="Rezervace prava" /> 
    <isor:TextBox ID="tbStrojSoucasti" runat="server" /><br />
    <isor:TextBox ID="tbRezervacePrava" runat="server" /><br />
    <asp:Label ID="lbDrivejsiPoradi" runat="server" Text="Drivejsi poradi" /> 
    <isor:DropDownList ID="ddlDrivejsiPoradi" runat="server" /><br />
    <asp:Label ID="lblCountryOfCollateral" runat="server" Text="Country of collateral" /> 
    <isor:TextBox ID="tbCountryOfCollateral" runat="server" /><br />
