<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_Detail_Nemovitost" %>
<%@ Register TagPrefix="kz" TagName="KZ_H_Detail_Nemovitost_LV" Src="~/app/KartaZajisteni/Controls/KZ_H_Detail_Nemovitost_LV.ascx" %>
    <kz:KZ_H_Detail_Nemovitost_LV ID="KZ_NemovitostList_Actual" runat="server" />
    <kz:KZ_H_Detail_Nemovitost_LV ID="KZ_NemovitostList_Old" runat="server" />
    <asp:Label ID="lblUzitnaPlochCelkem" runat="server" Text="Uzitna ploch celkem" /> 
    <asp:Label ID="lblVymeraPozemku" runat="server" Text="Vymera pozemku" /> 
    <asp:Label ID="lblPocetBytovychJednotiek" runat="server" Text="Pocet bytovych jednotiek" /> 
    <asp:Label ID="lblZastavenaPlochaCelkem" runat="server" Text="Zastavena plocha celkem" /> 
    <isor:HistoryTextBox ID="txtUzitnaPlochCelkem" runat="server" /><br />
    <isor:HistoryTextBox ID="txtVymeraPozemku" runat="server" /><br />
    <isor:HistoryTextBox ID="txtPocetBytovychJednotiek" runat="server" /><br />
    <isor:HistoryTextBox ID="txtZastavenaPlochaCelkem" runat="server" /><br />
