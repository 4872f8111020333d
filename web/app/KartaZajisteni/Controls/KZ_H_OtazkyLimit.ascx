<%@ Control Language="C#" AutoEventWireup="true" Inherits="NORSATIX.Isor.KartaZajisteni.Web.Controls.KZ_H_OtazkyLimit" %>
    <asp:Label ID="lblSeznam" runat="server" Text="Seznam" /> 
    <asp:Label ID="lblNazev" runat="server" Text="Nazev" /> 
    <asp:Label ID="lblLimit" runat="server" Text="Limit" /> 
    <asp:Label ID="lblMaturita" runat="server" Text="Maturita" /> 
    <isor:HistoryTextBox ID="tbSeznam" runat="server" /><br />
    <isor:HistoryTextBox ID="tbNazev" runat="server" /><br />
    <isor:HistoryTextBox ID="tbLimit" runat="server" /><br />
    <isor:HistoryTextBox ID="tbMaturita" runat="server" /><br />
    <isor:ControlModeOverrider ID="cmo" runat="server"></isor:ControlModeOverrider>
    <isor:GridViewExtended ID="gvOtazky" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvOtazky_RowDataBound"><Columns><asp:BoundField HeaderText="Otázka" DataField="OtazkaHtml" HtmlEncode="false" /><asp:BoundField HeaderText="Zdroj" DataField="Zdroj" /><asp:BoundField HeaderText="Odpovědnost" DataField="Odpovednost" /><asp:BoundField HeaderText="Odpověď" DataField="OdpovedNew" /><asp:BoundField HeaderText="Původní odpověď" DataField="OdpovedOld" /></Columns></isor:GridViewExtended>
